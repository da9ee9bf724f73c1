/*
 * Label theme wrapper that reads and writes the field name, flow-label flag and text style of a
 * native label theme. The public constructor creates a new native instance; the internal one takes
 * a handle passed in, as Theme.CreateTheme does. The finalizer destroys the handle in either case.
 * Style moves a whole TextStyle across the boundary in one native call each way: sixteen scalar
 * values plus a face-name buffer, with colors converted by InterToolkit.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
namespace JalvoVik.Objects
{
	public class ThemeLabel : Theme
	{
		#region 接口声明
		[DllImport("EMap.dll")]
		private static extern IntPtr EM_TLB_CreateInstance();

		[DllImport("EMap.dll")]
		private static extern void EM_TLB_DestroyInstance(IntPtr hThemeLabel);

		[DllImport("EMap.dll")]
		private static extern void EM_TLB_GetFieldName(IntPtr hThemeLabel, StringBuilder strFieldName);

		[DllImport("EMap.dll")]
		private static extern void EM_TLB_GetStyle(
			IntPtr hThemeLabel,
			out int clrFore,
			out int clrBack,
			out double dAngle,
			out double dItalicAngle,
			out double dWidth,
			out double dHeight,
			out int nWeight,
			out int nStyle,
			out int nAlign,
			out bool bBold,
			out bool bUnderline,
			out bool bItalic,
			out bool bStrikeOut,
			out bool bBackOpaque,
			out bool bHalo,
			out bool bShadow,
			StringBuilder strFaceName);

		[DllImport("EMap.dll")]
		private static extern bool EM_TLB_IsFlowLabel(IntPtr hThemeLabel);

		[DllImport("EMap.dll")]
		private static extern void EM_TLB_SetFieldName(IntPtr hThemeLabel, string strFieldName);

		[DllImport("EMap.dll")]
		private static extern void EM_TLB_SetFlowLabel(IntPtr hThemeLabel, bool bFlowLabel);

		[DllImport("EMap.dll")]
		private static extern void EM_TLB_SetStyle(
			IntPtr hThemeLabel,
			int clrFore,
			int clrBack,
			ref double dAngle,
			ref double dItalicAngle,
			ref double dWidth,
			ref double dHeight,
			int nWeight,
			int nStyle,
			int nAlign,
			bool bBold,
			bool bUnderline,
			bool bItalic,
			bool bStrikeOut,
			bool bBackOpaque,
			bool bHalo,
			bool bShadow,
			string strFaceName);
		#endregion
		/// <summary>
		/// The base constructor runs first and stores a zero handle; only then is the native
		/// instance created and written into hTheme.
		/// </summary>
		public ThemeLabel() : base(IntPtr.Zero)
		{
			hTheme = EM_TLB_CreateInstance();
		}
		internal ThemeLabel(IntPtr hThemeLabel) : base(hThemeLabel)
		{
		}

		/// <summary>
		/// Frees the handle whether this object created it or received it through the internal
		/// constructor.
		/// </summary>
		~ThemeLabel()
		{
			if (IntPtr.Zero != hTheme)
			{
				EM_TLB_DestroyInstance(hTheme);
				hTheme = System.IntPtr.Zero;
			}
		}
		public string FieldName
		{
			get
			{
				// The native side writes the field name into a builder of capacity 256.
				StringBuilder strBuilder = new StringBuilder(256);
				EM_TLB_GetFieldName(hTheme, strBuilder);
				return strBuilder.ToString();
			}
			set
			{
				EM_TLB_SetFieldName(hTheme, value);
			}
		}
		public bool IsFlowLabel
		{
			get
			{
				return EM_TLB_IsFlowLabel(hTheme);
			}
			set
			{
				EM_TLB_SetFlowLabel(hTheme, value);
			}
		}
		public TextStyle Style
		{
			get
			{
				// These out locals are not preset, so their values come only from EM_TLB_GetStyle.
				// The face name goes into a 256-capacity builder.
				int clrFore, clrBack;
				double dAngle, dItalicAngle, dWidth, dHeight;
				int nWeight, nStyle, nAlign;
				bool bBold, bUnderline, bItalic, bStrikeOut, bBackOpaque, bHalo, bShadow;
				StringBuilder strFaceName = new StringBuilder(256);
				EM_TLB_GetStyle(hTheme, out clrFore, out clrBack, out dAngle, out dItalicAngle, out dWidth, out dHeight, out nWeight, out nStyle, out nAlign,
				                out bBold, out bUnderline, out bItalic, out bStrikeOut, out bBackOpaque, out bHalo, out bShadow, strFaceName);
				TextStyle textStyle = new TextStyle();
				// Colors arrive as 32-bit integers and pass through InterToolkit.Int32ToColor; the
				// setter applies the inverse, ColorToInt32.
				textStyle.clrFore = InterToolkit.Int32ToColor(clrFore);
				textStyle.clrBack = InterToolkit.Int32ToColor(clrBack);
				textStyle.dAngle = dAngle;
				textStyle.dItalicAngle = dItalicAngle;
				textStyle.dWidth = dWidth;
				textStyle.dHeight = dHeight;
				textStyle.nWeight = nWeight;
				textStyle.nStyle = nStyle;
				// The alignment integer is cast to TextAlign with no range check.
				textStyle.nAlign = (TextAlign)nAlign;
				textStyle.bBold = bBold;
				textStyle.bUnderline = bUnderline;
				textStyle.bItalic = bItalic;
				textStyle.bStrikeOut = bStrikeOut;
				textStyle.bBackOpaque = bBackOpaque;
				textStyle.bHalo = bHalo;
				textStyle.bShadow = bShadow;
				textStyle.strFaceName = strFaceName.ToString();
				return textStyle;
			}
			set
			{
				// The four doubles are passed by ref from these locals. Anything the native call
				// writes back to them stays here and never reaches value.
				int clrFore = InterToolkit.ColorToInt32(value.clrFore);
				int clrBack = InterToolkit.ColorToInt32(value.clrBack);
				double dAngle = value.dAngle;
				double dItalicAngle = value.dItalicAngle;
				double dWidth = value.dWidth;
				double dHeight = value.dHeight;
				int nWeight = value.nWeight;
				int nStyle = value.nStyle;
				int nAlign = (int)value.nAlign;
				bool bBold = value.bBold;
				bool bUnderline = value.bUnderline;
				bool bItalic = value.bItalic;
				bool bStrikeOut = value.bStrikeOut;
				bool bBackOpaque = value.bBackOpaque;
				bool bHalo = value.bHalo;
				bool bShadow = value.bShadow;
				string strFaceName = value.strFaceName;
				EM_TLB_SetStyle(hTheme, clrFore, clrBack, ref dAngle, ref dItalicAngle, ref dWidth, ref dHeight, nWeight, nStyle, nAlign,
				                bBold, bUnderline, bItalic, bStrikeOut, bBackOpaque, bHalo, bShadow, strFaceName);
			}
		}
	}
}
