/*
 * Wraps a native point that carries a Cartesian position (x, y, z), geodetic values (longitude,
 * latitude, elevation) and a point type, held in the hGeometry handle of Geometry6D. The public
 * constructor creates it, the internal one adopts a handle, and the finalizer destroys a non-zero
 * handle. Point converts between a Point6D and the seven native values, in the same order both
 * ways.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// GeoPoint6D类表示几何六维的点
	/// </summary>
	public class GeoPoint6D : Geometry6D
	{
		#region DllImport
		[DllImport("EMap.dll")]		
		private static extern IntPtr EM_GP6D_CreateInstance();

		[DllImport("EMap.dll")]		
		private static extern void EM_GP6D_DestroyInstance(IntPtr hGeoPoint6D);

		[DllImport("EMap.dll")]		
		private static extern void EM_GP6D_GetPoint(IntPtr hGeoPoint6D, out double x, out
			double y, out double z, out double dLongitude, out double dLatitude, out double dElevation,
			out int eType);

		[DllImport("EMap.dll")]		
		private static extern bool EM_GP6D_SetPoint(IntPtr hGeoPoint6D, ref double x, ref double y, ref double z,
			ref double dLongitude, ref double dLatitude, ref double dElevation, int eType);
		#endregion

        /// <summary>
        /// 创建GeoPoint6D的实例
        /// </summary>
		public GeoPoint6D() : base(IntPtr.Zero)
		{
			hGeometry = EM_GP6D_CreateInstance();
		}

		internal GeoPoint6D(IntPtr hGeometry) : base(hGeometry)
		{
		}

		~GeoPoint6D()
		{
			if(hGeometry != IntPtr.Zero)
			{
				EM_GP6D_DestroyInstance(hGeometry);
				hGeometry = IntPtr.Zero;
			}
		}

        /// <summary>
        /// 获取设置点坐标
        /// </summary>
		public Point6D Point
		{
			get
			{
				double x = 0;
				double y = 0;
				double z = 0;
				double dLongitude = 0;
				double dLatitude = 0;
				double dElevation = 0;
				int eType = 0;
				EM_GP6D_GetPoint(hGeometry, out x, out y, out z, out dLongitude, out dLatitude, out dElevation, out eType);
				// The native type arrives as a plain int and is cast to PointType without a range
				// check. An integer with no named member still becomes a numeric PointType.
				return new Point6D(x, y, z, dLongitude, dLatitude, dElevation, (PointType)eType);
			}
			set
			{
				double x = value.X;
				double y = value.Y;
				double z = value.Z;
				double dLongitude = value.Longitude;
				double dLatitude = value.Latitude;
				double dElevation = value.Elevation;
				// The type leaves as the enum's underlying int. Unlike the six coordinates it is
				// passed by value, not by reference.
				int eType = (int)value.Type;
				EM_GP6D_SetPoint(hGeometry, ref x, ref y, ref z, ref dLongitude, ref dLatitude, ref dElevation, eType);
			}
		}
	}
}
