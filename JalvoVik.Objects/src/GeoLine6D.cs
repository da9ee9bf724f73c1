/*
 * Wraps a native 6D line handle, creating it for the public constructor and destroying it in the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// GeoLine6D 类表示六维线对象
	/// </summary>
	public class GeoLine6D : Geometry6D
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern IntPtr EM_GL6D_CreateInstance();

		[DllImport("EMap.dll")]
		private static extern void EM_GL6D_DestroyInstance(IntPtr hGeoLine6D);
		#endregion

		/// <summary>
		/// 创建GeoLine6D实例
		/// </summary>
		public GeoLine6D() : base(IntPtr.Zero)
		{
			// The base gets a zero handle and the native line is created straight after, so the
			// handle is set before any member runs.
			hGeometry = EM_GL6D_CreateInstance();
		}

		internal GeoLine6D(IntPtr hGeometry) : base(hGeometry)
		{
		}

		~GeoLine6D()
		{
			if (hGeometry != IntPtr.Zero)
			{
				EM_GL6D_DestroyInstance(hGeometry);
				hGeometry = IntPtr.Zero;
			}
		}
	}
}
