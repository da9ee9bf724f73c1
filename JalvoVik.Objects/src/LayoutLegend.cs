/*
 * Wraps a native legend element in the hLayoutElement handle of LayoutElement. The public
 * constructor creates it and the internal one adopts a handle. The finalizer destroys a non-zero
 * handle and zeroes it.
 */
using System;
using System.Runtime.InteropServices;


namespace JalvoVik.Objects
{
	/// <summary>
	/// LayoutLegend 类用于代表布局中的图例元素
	/// </summary>
	public class LayoutLegend:LayoutElement
	{
		#region DllImport
		[DllImport("EMap.dll")]		
		private static extern IntPtr EM_LL_CreateInstance();

		[DllImport("EMap.dll")]		
		private static extern void EM_LL_DestroyInstance(IntPtr hLayoutLegend);
		#endregion

        /// <summary>
        /// 创建LayoutLegend实例
        /// </summary>
		public LayoutLegend() : base(IntPtr.Zero)
		{
			// The base receives a zero handle, and the field is set only when the native create
			// returns.
			hLayoutElement = EM_LL_CreateInstance();
		}

		internal LayoutLegend(IntPtr hLayoutElement):base(hLayoutElement)
		{
		}

		~LayoutLegend()
		{
			if(hLayoutElement != IntPtr.Zero)
			{
				EM_LL_DestroyInstance(hLayoutElement);
				hLayoutElement = IntPtr.Zero;
			}
		}
	}
}
