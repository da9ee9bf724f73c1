/*
 * Wraps a native line geometry from EMap.dll in the hGeometry handle inherited from Geometry. The
 * public constructor creates the native instance and the internal one adopts an existing handle.
 * The finalizer destroys a non-zero handle and then zeroes it.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// GeoLine类表示几何线图形
	/// </summary>
	public class GeoLine: Geometry
	{
		#region DllImport
		[DllImport("EMap.dll")]		
		private static extern IntPtr EM_GL_CreateInstance();

		[DllImport("EMap.dll")]		
		private static extern void EM_GL_DestroyInstance(IntPtr hGeoLine);
		#endregion

        /// <summary>
        /// 创建GeoLine实例
        /// </summary>
		public GeoLine()
			: base(IntPtr.Zero)
		{
			hGeometry = EM_GL_CreateInstance();
		}

		internal GeoLine(IntPtr hGeometry) : base(hGeometry)
		{
		}

		~GeoLine()
		{
			if(hGeometry != IntPtr.Zero)
			{
				EM_GL_DestroyInstance(hGeometry);
				hGeometry = IntPtr.Zero;
			}
		}
	}
}
