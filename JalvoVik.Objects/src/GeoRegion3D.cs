/*
 * Wraps a native 3D region object. The public constructor creates a new native instance, the
 * internal one adopts an existing handle, and the finalizer destroys any non-zero handle the
 * object holds.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 三维区对象, 表示一个EMAP三维区对象.
	/// </summary>
	public class GeoRegion3D : Geometry3D
	{
		#region Win32 API

		[DllImport("EMap.dll", EntryPoint = "EM_GR3D_CreateInstance")]
		private static extern IntPtr EM_GR3D_CreateInstance();

		[DllImport("EMap.dll", EntryPoint = "EM_GR3D_DestroyInstance")]
		private static extern void EM_GR3D_DestroyInstance(IntPtr hGeoRegion3D);
				
		#endregion

		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public GeoRegion3D() : base(IntPtr.Zero)
		{
			// The base receives a zero handle first, and the newly created native instance is
			// stored in the inherited field here.
			this.hGeometry = EM_GR3D_CreateInstance();
		}

		internal GeoRegion3D(IntPtr hGeometry) : 
			base(hGeometry)
		{
		}
				
		#endregion
		
		#region 析构函数

		/// <summary>
		/// 析构函数
		/// </summary>
		~GeoRegion3D()
		{
			// A zero handle is skipped, and the handle is cleared after it is destroyed.
			if (this.hGeometry != IntPtr.Zero)
			{
				EM_GR3D_DestroyInstance(this.hGeometry);
				this.hGeometry = IntPtr.Zero;
			}
		}
		
		#endregion
	}
}
