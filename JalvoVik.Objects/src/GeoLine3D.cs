/*
 * Wraps a native 3D line handle, creating it for the public constructor and destroying it in the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// GeoLine3D 类表示三维线对象
	/// </summary>
	public class GeoLine3D : Geometry3D
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern IntPtr EM_GL3D_CreateInstance();

		[DllImport("EMap.dll")]
		private static extern void EM_GL3D_DestroyInstance(IntPtr hGeoLine3D);
		#endregion

		/// <summary>
		/// 创建GeoLine3D实例
		/// </summary>
		public GeoLine3D() : base(IntPtr.Zero)
		{
			// The base gets a zero handle and the native line is created straight after, so the
			// handle is set before any member runs.
			hGeometry = EM_GL3D_CreateInstance();
		}

		internal GeoLine3D(IntPtr hGeometry) : base(hGeometry)
		{
		}

		~GeoLine3D()
		{
			if (hGeometry != IntPtr.Zero)
			{
				EM_GL3D_DestroyInstance(hGeometry);
				hGeometry = IntPtr.Zero;
			}
		}
	}
}
