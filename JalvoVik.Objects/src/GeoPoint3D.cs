/*
 * Wraps a native 3D point geometry held in the hGeometry handle of Geometry3D. The public
 * constructor creates the native instance, the internal one adopts a handle, and the finalizer
 * destroys a non-zero handle. Point converts between a Point3D value and the three native
 * coordinates in both directions.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// GeoPoint3D 类表示几何三维点
	/// </summary>
	public class GeoPoint3D: Geometry3D
	{
		#region DllImport
		[DllImport("EMap.dll")]		
		private static extern IntPtr EM_GP3D_CreateInstance();

		[DllImport("EMap.dll")]		
		private static extern void EM_GP3D_DestroyInstance(IntPtr hGeoPoint3D);

		[DllImport("EMap.dll")]		
		private static extern void EM_GP3D_GetPoint(IntPtr hGeoPoint3D, out double x, out double y, out double z);

		[DllImport("EMap.dll")]		
		private static extern bool EM_GP3D_SetPoint(IntPtr hGeoPoint3D, ref double x, ref double y, ref double z);
		#endregion

        /// <summary>
        /// 创建GeoPoint3D的实例
        /// </summary>
		public GeoPoint3D() : base(IntPtr.Zero)
		{
			hGeometry = EM_GP3D_CreateInstance();
		}

		internal GeoPoint3D(IntPtr hGeometry) : base(hGeometry)
		{
		}

		~GeoPoint3D()
		{
			if(hGeometry != IntPtr.Zero)
			{
				EM_GP3D_DestroyInstance(hGeometry);
				hGeometry = IntPtr.Zero;
			}
		}

        /// <summary>
        /// 获取或设置点坐标
        /// </summary>
		public Point3D Point
		{
			get
			{
				double x = 0;
				double y = 0;
				double z = 0;
				EM_GP3D_GetPoint(hGeometry, out x, out y, out z);
				// The Point3D is built fresh from the native x, y and z on every read, so editing
				// it does not move the native point.
				return new Point3D(x ,y ,z);
			}
			set
			{
				// The components are copied into locals because ref arguments need variables, and
				// properties of value cannot be passed by ref.
				double x = value.X;
				double y = value.Y;
				double z = value.Z;
				EM_GP3D_SetPoint(hGeometry, ref x, ref y, ref z);
			}
		}

	}
}
