/*
 * Wraps a native geographic coordinate system object from EMap.dll, held through the handle
 * hCoordSys inherited from CoordSys. The public constructor asks the library for a new instance,
 * while the internal constructor adopts a handle obtained elsewhere. In both cases the finalizer
 * destroys the handle if it is non-zero and then zeroes it. Each property reads or writes one
 * attribute through the native handle with nothing cached on the managed side: numbers travel as
 * out or ref doubles, and text is copied into a 256-character StringBuilder.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// GeoCoordSys类表示地理坐标系统
	/// </summary>
	public class GeoCoordSys : CoordSys
	{
		#region DllImport
		[DllImport("EMap.dll")]		
		private static extern IntPtr EM_GCS_CreateInstance();

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_DestroyInstance(IntPtr hGeoCoordSys);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_GetAxis(IntPtr hGeoCoordSys, out double dAxis);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_GetDATUM(IntPtr hGeoCoordSys, StringBuilder strDATUM);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_GetFlatten(IntPtr hGeoCoordSys, out double dFlatten);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_GetGEOGCS(IntPtr hGeoCoordSys, StringBuilder strGEOGCS);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_GetPRIMEM(IntPtr hGeoCoordSys, StringBuilder strPRIMEM);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_GetPrimeMeridian(IntPtr hGeoCoordSys, out double dPrimeMeridian);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_GetSPHEROID(IntPtr hGeoCoordSys, StringBuilder strSPHEROID);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_SetAxis(IntPtr hGeoCoordSys, ref double dAxis);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_SetDATUM(IntPtr hGeoCoordSys, string strDATUM);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_SetFlatten(IntPtr hGeoCoordSys, ref double dFlatten);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_SetGEOGCS(IntPtr hGeoCoordSys, string strGEOGCS);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_SetPRIMEM(IntPtr hGeoCoordSys, string strPRIMEM);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_SetPrimeMeridian(IntPtr hGeoCoordSys, ref double dPrimeMeridian);

		[DllImport("EMap.dll")]		
		private static extern void EM_GCS_SetSPHEROID(IntPtr hGeoCoordSys, string strSPHEROID);
		#endregion

        /// <summary>
        /// 创建GeoCoordSys实例
        /// </summary>
		public GeoCoordSys() : base(IntPtr.Zero)
		{
            // The base constructor receives IntPtr.Zero, so the handle is valid only once this
            // native create call has assigned it.
            hCoordSys = EM_GCS_CreateInstance();
		}

		internal GeoCoordSys(IntPtr hGeoCoordSys) : base(hGeoCoordSys)
		{
		}

		~GeoCoordSys()
		{
            // The zero check keeps a handle that was never created, or was already released, from
            // reaching the native destroy function. Resetting it afterwards prevents a second
            // destroy.
            if (hCoordSys != IntPtr.Zero)
			{
				EM_GCS_DestroyInstance(hCoordSys);
                hCoordSys = IntPtr.Zero;
			}
		}

        /// <summary>
        /// 获得或设置Axis
        /// </summary>
		public double Axis 
		{
			get
			{
				double dAxis = 0;
                EM_GCS_GetAxis(hCoordSys, out dAxis);
				return dAxis;
			}
			set
			{
                // The native signature takes a pointer to a double, so the value is passed by
                // reference. Here value is the setter's own parameter, so the caller's variable is
                // never changed.
                EM_GCS_SetAxis(hCoordSys, ref  value);
			}
		}

        /// <summary>
        /// 获得或设置DATUM
        /// </summary>
		public string DATUM
		{
			get
			{
				// The native call fills this buffer, and 256 characters is all the room the DATUM
				// text gets because no length is passed with it. The GEOGCS, PRIMEM and SPHEROID
				// getters follow the same pattern.
				StringBuilder strDATUM = new StringBuilder(256);
                EM_GCS_GetDATUM(hCoordSys, strDATUM);

				return strDATUM.ToString();
			}
			set 
			{
                // No CharSet is given on the import, so the string is marshalled as a
                // null-terminated ANSI string. The other string setters work the same way.
                EM_GCS_SetDATUM(hCoordSys, value);
			}
		}

        /// <summary>
        /// 获得或设置Flatten
        /// </summary>
		public double Flatten 
		{
			get
			{
				double dFlatten = 0;
                EM_GCS_GetFlatten(hCoordSys, out dFlatten);

				return dFlatten;
			}
			set
			{
                EM_GCS_SetFlatten(hCoordSys, ref  value);
			}
		}

        /// <summary>
        /// 获得或设置GEOGCS
        /// </summary>
		public string GEOGCS
		{
			get
			{
				StringBuilder strGEOGCS = new StringBuilder(256);
                EM_GCS_GetGEOGCS(hCoordSys, strGEOGCS);

				return strGEOGCS.ToString();
			}
			set
			{
                EM_GCS_SetGEOGCS(hCoordSys, value);
			}
		}

        /// <summary>
        /// 获得或设置PRIMEM
        /// </summary>
		public string PRIMEM
		{
			get
			{
				StringBuilder PRIMEM = new StringBuilder(256);
				EM_GCS_GetPRIMEM(hCoordSys, PRIMEM);

				return PRIMEM.ToString();
			}
			set 
			{
                EM_GCS_SetPRIMEM(hCoordSys, value);
			}
		}

        /// <summary>
        /// 获得或设置PrimeMeridian
        /// </summary>
		public double PrimeMeridian 
		{
			get
			{
				double dPrimeMeridian = 0;
                EM_GCS_GetPrimeMeridian(hCoordSys, out dPrimeMeridian);

				return dPrimeMeridian;

			}
			set
			{
                EM_GCS_SetPrimeMeridian(hCoordSys, ref value);
			}
		}

        /// <summary>
        /// 获得或设置SPHEROID
        /// </summary>
		public string SPHEROID
		{
			get
			{
				StringBuilder SPHEROID = new StringBuilder(256);
                EM_GCS_GetSPHEROID(hCoordSys, SPHEROID);

				return SPHEROID.ToString();
			}
			set
			{
                EM_GCS_SetSPHEROID(hCoordSys, value);
			}
		}
	}
}
