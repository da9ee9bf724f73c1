/*
 * Wraps a native scale element in the hLayoutElement handle of LayoutElement. The public
 * constructor creates it, the internal one adopts a handle, and the finalizer destroys a non-zero
 * handle. ScaleType reads and writes the native style as an integer.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// LayoutScale 类用于表示一个布局中地图比例尺，包括了比例关系式比例尺和比例尺比例尺等
	/// </summary>
	public class LayoutScale : LayoutElement
	{
		#region DllImport
		[DllImport("EMap.dll")]		
		private static extern IntPtr EM_LS_CreateInstance();

		[DllImport("EMap.dll")]		
		private static extern void EM_LS_DestroyInstance(IntPtr hLayoutScale);

		[DllImport("EMap.dll")]		
		private static extern Int32 EM_LS_GetScaleStyle(IntPtr hLayoutScale);

		[DllImport("EMap.dll")]		
		private static extern void EM_LS_SetScaleStyle(IntPtr hLayoutScale, Int32 nScaleStyle);
		#endregion

        /// <summary>
        /// 创建LayoutScale的实例
        /// </summary>
		public LayoutScale() : base(IntPtr.Zero)
		{
			hLayoutElement = EM_LS_CreateInstance();
		}

		internal LayoutScale(IntPtr hLayoutElement):base(hLayoutElement)
		{
		}

		~LayoutScale()
		{
			if(hLayoutElement != IntPtr.Zero)
			{
				EM_LS_DestroyInstance(hLayoutElement);
				hLayoutElement = IntPtr.Zero;
			}
		}

        /// <summary>
        /// 获得或设置比例尺的类型
        /// </summary>
		public ScaleType ScaleType
		{
			get
			{
				// The native integer is cast straight to ScaleType, so a value with no named
				// member still comes back as a numeric ScaleType.
				return (ScaleType)EM_LS_GetScaleStyle(hLayoutElement);
			}
			set
			{
				// The enum's underlying Int32 value is what the native side stores.
				EM_LS_SetScaleStyle(hLayoutElement,(Int32)value);
			}
		}
	}
}
