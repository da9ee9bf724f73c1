/*
 * Wraps a native layout handle that this class neither creates nor destroys. It receives the
 * handle only through the internal constructor and has no finalizer. Element management, closing,
 * bounds, and the map and paper sub-objects all pass straight through to EMap.dll functions on
 * that handle. Getters turn a zero native handle into null and otherwise wrap it in a new managed
 * object on each call.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// Layout类表示一个布局，可通过LayoutView的get_Layout方法获得该对象
	/// </summary>
	public class Layout
	{
        /// <summary>
        /// Every member forwards this handle to the native library as given, without checking it
        /// for zero.
        /// </summary>
        internal IntPtr hLayout;

		#region DllImport
		[DllImport("EMap.dll")]		
		private static extern bool EM_LY_AddLayoutElement(IntPtr hLayout, IntPtr hLayoutElement);

		[DllImport("EMap.dll")]		
		private static extern int EM_LY_GetLayoutElementCount( IntPtr hLayout);

		[DllImport("EMap.dll")]		
		private static extern IntPtr EM_LY_GetLayoutElementAt(IntPtr hLayout, int nIndex);

		[DllImport("EMap.dll")]		
		private static extern bool EM_LY_RemoveAt(IntPtr hLayout, int nIndex);

		[DllImport("EMap.dll")]		
		private static extern void EM_LY_RemoveAllLayoutElement(IntPtr hLayout);

		[DllImport("EMap.dll")]		
		private static extern bool EM_LY_Close(IntPtr hLayout);

		[DllImport("EMap.dll")]		
		private static extern IntPtr EM_LY_GetLayoutMap(IntPtr hLayout);

		[DllImport("EMap.dll")]		
		private static extern IntPtr EM_LY_GetLayoutPaper(IntPtr hLayout);

		[DllImport("EMap.dll")]		
		private static extern void EM_LY_GetBounds(IntPtr hLayout, out double left, out double top, out double right, out double bottom);

		#endregion

		internal Layout(IntPtr hLayout)
		{
			this.hLayout = hLayout;
		}
        /// <summary>
        /// 添加布局元素
        /// </summary>
        /// <param name="layoutElement"></param>
        /// <returns></returns>
		public bool AddLayoutElement(LayoutElement layoutElement)
		{
			// A null element, or one whose native handle is zero, is rejected with false here. The
			// native add therefore never receives a zero element handle.
			if(layoutElement == null || layoutElement.hLayoutElement == IntPtr.Zero )
			{
				return false;
			}

			return EM_LY_AddLayoutElement(hLayout, layoutElement.hLayoutElement);
		}

        /// <summary>
        /// 获得布局元素数量
        /// </summary>
		public int LayoutElementCount
		{
			get
			{
				return EM_LY_GetLayoutElementCount( hLayout);
			}
		}

        /// <summary>
        /// 获得布局元素
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
		public LayoutElement GetLayoutElementAt(int nIndex)
		{
			// The index is not checked on the managed side. A zero handle becomes null, and any
			// other handle is turned into the matching element type by
			// LayoutElement.CreateLayoutElement.
			IntPtr hLayoutElement = EM_LY_GetLayoutElementAt(hLayout, nIndex);
			if(hLayoutElement == IntPtr.Zero)
			{
				return null;
			}
			return LayoutElement.CreateLayoutElement(hLayoutElement);
		}

        /// <summary>
        /// 移除布局元素
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
		public bool RemoveAt(int nIndex)
		{
			// The index goes to the native call unchecked, and its bool result is returned as the
			// success flag.
			return EM_LY_RemoveAt(hLayout, nIndex);
		}

        /// <summary>
        /// 移除所有布局元素
        /// </summary>
		public void RemoveAllLayoutElement()
		{
			EM_LY_RemoveAllLayoutElement(hLayout);
		}

        /// <summary>
        /// 关闭布局
        /// </summary>
		public void Close()
		{
			// The native close returns a bool, which this method does not pass on to the caller.
			EM_LY_Close(hLayout);
		}

        /// <summary>
        /// 布局地图
        /// </summary>
		public  LayoutMap LayoutMap
		{
			get
			{
				IntPtr hLayoutMap = EM_LY_GetLayoutMap(hLayout);
				if(hLayoutMap != IntPtr.Zero)
				{
					// Each read builds a new LayoutMap around the same native handle, so two reads
					// give two distinct managed objects for one map.
					return new LayoutMap(hLayoutMap);
				}
				else
				{
					return null;
				}
			}
		}

        /// <summary>
        /// 布局的纸张
        /// </summary>
		public LayoutPaper LayoutPaper
		{
			get
			{
				IntPtr hLayoutPaper = EM_LY_GetLayoutPaper(hLayout);
				if(hLayoutPaper != IntPtr.Zero)
				{
					return new LayoutPaper(hLayoutPaper);
				}
				else
				{
					return null;
				}
			}
		}

        /// <summary>
        /// 获得布局范围
        /// </summary>
		public Rectangle2D Bounds
		{
			get
			{
				double left = 0;
				double top = 0;
				double right = 0;
				double bottom = 0;
				EM_LY_GetBounds(hLayout, out left, out top, out right, out bottom);
				// The four edges are passed to Rectangle2D in the same left, top, right, bottom
				// order the native call returns them.
				return new Rectangle2D(left, top, right, bottom);
			}
		}
	}
}
