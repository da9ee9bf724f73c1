/*
 * Wraps a native 2D region handle, creating it for the public constructor and destroying it in the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// GeoRegion 类表示几何面对象
	/// </summary>
	public class GeoRegion : Geometry
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern IntPtr EM_GR_CreateInstance();

		[DllImport("EMap.dll")]
		private static extern void EM_GR_DestroyInstance(IntPtr hGeoRegion);
		#endregion

		/// <summary>
		/// 创建GeoRegion实例
		/// </summary>
		public GeoRegion() : base(IntPtr.Zero)
		{
			// The base gets a zero handle and the native region is created straight after, so the
			// handle is set before any member runs.
			hGeometry = EM_GR_CreateInstance();
		}

		internal GeoRegion(IntPtr hGeometry) : base(hGeometry)
		{
		}

		~GeoRegion()
		{
			if (hGeometry != IntPtr.Zero)
			{
				EM_GR_DestroyInstance(hGeometry);
				hGeometry = IntPtr.Zero;
			}
		}
	}
}
