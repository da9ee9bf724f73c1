/*
 * Wraps a native 6D region handle, creating it for the public constructor and destroying it in the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// GeoRegion6D 类表示六维面对象
	/// </summary>
	public class GeoRegion6D : Geometry6D
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern IntPtr EM_GR6D_CreateInstance();

		[DllImport("EMap.dll")]
		private static extern void EM_GR6D_DestroyInstance(IntPtr hGeoRegion6D);
		#endregion

		/// <summary>
		/// 创建GeoRegion6D实例
		/// </summary>
		public GeoRegion6D() : base(IntPtr.Zero)
		{
			// The base gets a zero handle and the native region is created straight after, so the
			// handle is set before any member runs.
			hGeometry = EM_GR6D_CreateInstance();
		}

		internal GeoRegion6D(IntPtr hGeometry) : base(hGeometry)
		{
		}

		~GeoRegion6D()
		{
			if (hGeometry != IntPtr.Zero)
			{
				EM_GR6D_DestroyInstance(hGeometry);
				hGeometry = IntPtr.Zero;
			}
		}
	}
}
