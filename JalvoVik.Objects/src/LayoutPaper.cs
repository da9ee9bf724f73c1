/*
 * Exposes the paper element's orientation, margins and paper size through EMap.dll calls on the
 * inherited handle. CreateLayoutElement returns this class when the native type code is
 * LayoutPaper. Each access is a separate native call, and nothing is held in the wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// LayoutPaper 类表示布局的图纸: 纸张大小、方向和页边距
	/// </summary>
	public class LayoutPaper : LayoutElement
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern bool EM_LP_IsPortrait(IntPtr hLayoutPaper);

		[DllImport("EMap.dll")]
		private static extern void EM_LP_SetPortrait(IntPtr hLayoutPaper, bool bPortrait);

		[DllImport("EMap.dll")]
		private static extern void EM_LP_GetMargin(IntPtr hLayoutPaper, out double left, out double top, out double right, out double bottom);

		[DllImport("EMap.dll")]
		private static extern void EM_LP_SetMargin(IntPtr hLayoutPaper, double left, double top, double right, double bottom);

		[DllImport("EMap.dll")]
		private static extern int EM_LP_GetPaperFormat(IntPtr hLayoutPaper);

		[DllImport("EMap.dll")]
		private static extern void EM_LP_SetPaperFormat(IntPtr hLayoutPaper, int nPaperFormat);
		#endregion

		internal LayoutPaper(IntPtr hLayoutElement) : base(hLayoutElement)
		{
		}

		/// <summary>
		/// 获得或设置图纸是否纵向
		/// </summary>
		public bool IsPortrait
		{
			get
			{
				return EM_LP_IsPortrait(hLayoutElement);
			}
			set
			{
				EM_LP_SetPortrait(hLayoutElement, value);
			}
		}

		/// <summary>
		/// 获得或设置页边距, 四个边各为一个值
		/// </summary>
		public Rectangle2D Margin
		{
			get
			{
				double left = 0, top = 0, right = 0, bottom = 0;
				EM_LP_GetMargin(hLayoutElement, out left, out top, out right, out bottom);
				// The four values are passed in the same left, top, right, bottom order the setter
				// sends back, so a margin read here can be reassigned as is.
				return new Rectangle2D(left, top, right, bottom);
			}
			set
			{
				EM_LP_SetMargin(hLayoutElement, value.Left, value.Top, value.Right, value.Bottom);
			}
		}

		/// <summary>
		/// 获得或设置纸张大小
		/// </summary>
		public PaperFormat PaperFormat
		{
			get
			{
				// The native int is cast without a range check, so a code with no PaperFormat
				// member comes back as an unnamed enum value rather than an error.
				return (PaperFormat)EM_LP_GetPaperFormat(hLayoutElement);
			}
			set
			{
				EM_LP_SetPaperFormat(hLayoutElement, (int)value);
			}
		}
	}
}
