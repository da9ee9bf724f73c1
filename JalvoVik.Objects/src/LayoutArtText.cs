/*
 * Wraps a native layout text element and reads and writes its text and style through buffers and
 * flat arrays. The style is packed into twelve integers and four doubles, and their positions must
 * match between the getter, the setter and the native side.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace JalvoVik.Objects
{
	/// <summary>
	/// LayoutArtText 类表示布局中的美术字 (如图名)
	/// </summary>
	public class LayoutArtText : LayoutElement
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern IntPtr EM_LAT_CreateInstance();

		[DllImport("EMap.dll")]
		private static extern void EM_LAT_DestroyInstance(IntPtr hLayoutArtText);

		[DllImport("EMap.dll")]
		private static extern void EM_LAT_GetText(IntPtr hLayoutArtText, StringBuilder strText);

		[DllImport("EMap.dll")]
		private static extern void EM_LAT_SetText(IntPtr hLayoutArtText, string strText);

		// nValues: clrFore, clrBack, nWeight, nStyle, nAlign, bBold, bUnderline, bItalic, bStrikeOut, bBackOpaque, bHalo, bShadow;
		// dValues: dAngle, dItalicAngle, dWidth, dHeight.
		[DllImport("EMap.dll")]
		private static extern void EM_LAT_GetStyle(IntPtr hLayoutArtText, int[] nValues, double[] dValues, StringBuilder strFaceName);

		[DllImport("EMap.dll")]
		private static extern void EM_LAT_SetStyle(IntPtr hLayoutArtText, int[] nValues, double[] dValues, string strFaceName);
		#endregion

		/// <summary>
		/// 创建LayoutArtText实例
		/// </summary>
		public LayoutArtText() : base(IntPtr.Zero)
		{
			// The base gets a zero handle and the native element is created straight after.
			hLayoutElement = EM_LAT_CreateInstance();
		}

		internal LayoutArtText(IntPtr hLayoutElement) : base(hLayoutElement)
		{
		}

		~LayoutArtText()
		{
			// Frees the native element only when a handle is held.
			if (hLayoutElement != IntPtr.Zero)
			{
				EM_LAT_DestroyInstance(hLayoutElement);
				hLayoutElement = IntPtr.Zero;
			}
		}

		/// <summary>
		/// 获得或设置文字
		/// </summary>
		public string Text
		{
			get
			{
				// The native call fills a buffer created with room for 256 characters.
				StringBuilder strText = new StringBuilder(256);
				EM_LAT_GetText(hLayoutElement, strText);
				return strText.ToString();
			}
			set
			{
				EM_LAT_SetText(hLayoutElement, value);
			}
		}

		/// <summary>
		/// 获得或设置文字风格; 读出的是副本, 修改后须重新设置.
		/// </summary>
		public TextStyle Style
		{
			get
			{
				int[] n = new int[12];
				double[] d = new double[4];
				StringBuilder strFaceName = new StringBuilder(256);
				EM_LAT_GetStyle(hLayoutElement, n, d, strFaceName);
				TextStyle ts = new TextStyle();
				// Colors cross as integers and are converted with InterToolkit; each integer flag
				// counts as true when it is nonzero.
				ts.clrFore = InterToolkit.Int32ToColor(n[0]);
				ts.clrBack = InterToolkit.Int32ToColor(n[1]);
				ts.nWeight = n[2];
				ts.nStyle = n[3];
				ts.nAlign = (TextAlign)n[4];
				ts.bBold = n[5] != 0;
				ts.bUnderline = n[6] != 0;
				ts.bItalic = n[7] != 0;
				ts.bStrikeOut = n[8] != 0;
				ts.bBackOpaque = n[9] != 0;
				ts.bHalo = n[10] != 0;
				ts.bShadow = n[11] != 0;
				ts.dAngle = d[0];
				ts.dItalicAngle = d[1];
				ts.dWidth = d[2];
				ts.dHeight = d[3];
				ts.strFaceName = strFaceName.ToString();
				return ts;
			}
			set
			{
				// The setter packs the same positions in the same order and writes each flag as 1
				// or 0.
				int[] n = { InterToolkit.ColorToInt32(value.clrFore), InterToolkit.ColorToInt32(value.clrBack), value.nWeight, value.nStyle,
					(int)value.nAlign, value.bBold ? 1 : 0, value.bUnderline ? 1 : 0, value.bItalic ? 1 : 0, value.bStrikeOut ? 1 : 0,
					value.bBackOpaque ? 1 : 0, value.bHalo ? 1 : 0, value.bShadow ? 1 : 0 };
				// Nothing is kept in this object: each set goes straight to the native element,
				// and each get builds a new TextStyle.
				EM_LAT_SetStyle(hLayoutElement, n, new double[] { value.dAngle, value.dItalicAngle, value.dWidth, value.dHeight }, value.strFaceName);
			}
		}
	}
}
