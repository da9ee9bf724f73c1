/*
 * Wraps a native 2D point geometry that the public constructor creates or the internal constructor
 * adopts by handle. The finalizer releases it when the handle is non-zero. The Point property
 * copies coordinates both ways: the getter builds a new Point2D from the native x and y, and the
 * setter sends the two components by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// GeoPoint 类表示几何点
	/// </summary>
	public class GeoPoint: Geometry
	{
		#region DllImport
		[DllImport("EMap.dll")]		
		private static extern IntPtr EM_GP_CreateInstance();

		[DllImport("EMap.dll")]		
		private static extern void EM_GP_DestroyInstance(IntPtr hGeoPoint);

		[DllImport("EMap.dll")]		
		private static extern void EM_GP_GetPoint(IntPtr hGeoPoint, out double x, out double y);

		[DllImport("EMap.dll")]		
		private static extern bool EM_GP_SetPoint(IntPtr hGeoPoint, ref double x, ref double y);
		#endregion

        /// <summary>
        /// 创建GeoPoint的实例
        /// </summary>
		public GeoPoint()
			: base(IntPtr.Zero)
		{
			hGeometry = EM_GP_CreateInstance();
		}

		internal GeoPoint(IntPtr hGeometry)
			: base(hGeometry)
		{
		}

		~GeoPoint()
		{
			if(hGeometry != IntPtr.Zero)
			{
				EM_GP_DestroyInstance(hGeometry);
				hGeometry = IntPtr.Zero;
			}
		}

        /// <summary>
        /// 获取或设置点坐标
        /// </summary>
		public Point2D Point
		{
			get
			{
				double x = 0;
				double y = 0;
				EM_GP_GetPoint(hGeometry, out x, out y);
				// The returned Point2D is a copy. Changing it leaves the native point unchanged
				// until it is assigned back through Point.
				return new Point2D(x, y);
			}
			set
			{
				double x = value.X;
				double y = value.Y;
				EM_GP_SetPoint(hGeometry, ref x, ref y);
			}
		}
	}
}
