/*
 * Wraps a native layout element handle and reads and writes its type and bounds through EMap.dll.
 * CreateLayoutElement reads the native type code once and picks the matching subclass, and each
 * subclass's extra properties use the same stored handle. Nothing is cached, so each property
 * access is a fresh native call.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// LayoutElement 类是布局元素 (图纸、地图、美术字、方向标、图例、比例尺) 的基类
	/// </summary>
	public class LayoutElement
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern int EM_LE_GetType(IntPtr hLayoutElement);

		[DllImport("EMap.dll")]
		private static extern void EM_LE_GetBounds(IntPtr hLayoutElement, out double left, out double top, out double right, out double bottom);

		[DllImport("EMap.dll")]
		private static extern void EM_LE_SetBounds(IntPtr hLayoutElement, double left, double top, double right, double bottom);
		#endregion

		/// <summary>
		/// Every subclass passes this same handle to its own native calls, so it has to stay valid
		/// while any wrapper for the element is in use.
		/// </summary>
		internal IntPtr hLayoutElement;

		internal LayoutElement(IntPtr hLayoutElement)
		{
			this.hLayoutElement = hLayoutElement;
		}

		/// <summary>
		/// 按元素类型创建对应的包装对象. 本机一侧的布局元素带引用计数: 布局和每次取得的句柄各持有
		/// 一个引用, 包装对象析构时只释放自己的引用.
		/// </summary>
		internal static LayoutElement CreateLayoutElement(IntPtr hLayoutElement)
		{
			// A zero handle gives null instead of a wrapper, so callers must check the result.
			if (hLayoutElement == IntPtr.Zero) return null;
			switch ((LayoutElementType)EM_LE_GetType(hLayoutElement))
			{
				case LayoutElementType.LayoutPaper:		return new LayoutPaper(hLayoutElement);
				case LayoutElementType.LayoutMap:		return new LayoutMap(hLayoutElement);
				case LayoutElementType.LayoutArtText:	return new LayoutArtText(hLayoutElement);
				case LayoutElementType.LayoutDirection:	return new LayoutDirection(hLayoutElement);
				case LayoutElementType.LayoutLegend:	return new LayoutLegend(hLayoutElement);
				case LayoutElementType.LayoutScale:		return new LayoutScale(hLayoutElement);
			}
			// A type code outside the six cases still gets a base wrapper, which offers only Type
			// and Bounds.
			return new LayoutElement(hLayoutElement);
		}

		/// <summary>
		/// 元素类型
		/// </summary>
		public LayoutElementType Type
		{
			get
			{
				return (LayoutElementType)EM_LE_GetType(hLayoutElement);
			}
		}

		/// <summary>
		/// 获得或设置元素在布局中的范围
		/// </summary>
		public Rectangle2D Bounds
		{
			get
			{
				double left = 0, top = 0, right = 0, bottom = 0;
				EM_LE_GetBounds(hLayoutElement, out left, out top, out right, out bottom);
				// The values go into Rectangle2D in left, top, right, bottom order, the same order
				// the setter sends, so a value read here can be assigned back unchanged.
				return new Rectangle2D(left, top, right, bottom);
			}
			set
			{
				EM_LE_SetBounds(hLayoutElement, value.Left, value.Top, value.Right, value.Bottom);
			}
		}
	}
}
