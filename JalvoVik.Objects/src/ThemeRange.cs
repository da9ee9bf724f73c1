/*
 * Range theme wrapper that keeps two ordered native lists, styles and numeric values, along with a
 * field name. GetStyle and GetValue read a list by asking for its count and then fetching every
 * index from 0 upward. SetStyle and SetValue replace a list wholesale by clearing it and appending
 * the caller's items in array order. Style colors travel as 32-bit integers converted by
 * InterToolkit. As with ThemeLabel, the public constructor creates a native instance and the
 * finalizer destroys whatever handle is held.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
namespace JalvoVik.Objects
{
	public class ThemeRange : Theme
	{
		#region 接口声明
		[DllImport("EMap.dll")]
		private static extern void EM_TR_AddStyle(IntPtr hThemeRange,
		                                          int nMarkerStyle,
		                                          ref double dMarkerAngle,
		                                          int nMarkerSize,
		                                          int nLineStyle,
		                                          int clrLine,
		                                          int nLineWidth,
		                                          int nFillStyle,
		                                          int clrFillBack,
		                                          int clrFillFore);

		[DllImport("EMap.dll")]
		private static extern void EM_TR_AddValue(IntPtr hThemeRange, ref double dValue);

		[DllImport("EMap.dll")]
		private static extern IntPtr EM_TR_CreateInstance();

		[DllImport("EMap.dll")]
		private static extern void EM_TR_DestroyInstance(IntPtr hThemeRange);

		[DllImport("EMap.dll")]
		private static extern void EM_TR_GetFieldName(IntPtr hThemeRange, StringBuilder strFieldName);

		[DllImport("EMap.dll")]
		private static extern void EM_TR_GetStyleAt(IntPtr hThemeRange,
		                                            int nIndex,
		                                            out int nMarkerStyle,
		                                            out double dMarkerAngle,
		                                            out int nMarkerSize,
		                                            out int nLineStyle,
		                                            out int clrLine,
		                                            out int nLineWidth,
		                                            out int nFillStyle,
		                                            out int clrFillBack,
		                                            out int clrFillFore);

		[DllImport("EMap.dll")]
		private static extern int EM_TR_GetStyleCount(IntPtr hThemeRange);

		[DllImport("EMap.dll")]
		private static extern void EM_TR_GetValueAt(IntPtr hThemeRange, int nIndex, out double dValue);

		[DllImport("EMap.dll")]
		private static extern int EM_TR_GetValueCount(IntPtr hThemeRange);

		[DllImport("EMap.dll")]
		private static extern void EM_TR_RemoveAllStyle(IntPtr hThemeRange);

		[DllImport("EMap.dll")]
		private static extern void EM_TR_RemoveAllValue(IntPtr hThemeRange);

		[DllImport("EMap.dll")]
		private static extern void EM_TR_SetFieldName(IntPtr hThemeRange, string strFieldName);
		#endregion


		/// <summary>
		/// The base constructor stores a zero handle first; the native instance is then created and
		/// assigned to hTheme.
		/// </summary>
		public ThemeRange() : base(System.IntPtr.Zero)
		{
			hTheme = EM_TR_CreateInstance();
		}

		internal ThemeRange(IntPtr hThemeRange) : base(hThemeRange)
		{
		}

		/// <summary>
		/// Destroys the handle whether it came from EM_TR_CreateInstance or from Theme.CreateTheme
		/// through the internal constructor.
		/// </summary>
		~ThemeRange()
		{
			if (IntPtr.Zero != hTheme)
			{
				EM_TR_DestroyInstance(hTheme);
				hTheme = System.IntPtr.Zero;
			}
		}
		public Style[] GetStyle()
		{
			// The array length comes from the native count. A count of 0 yields an empty array and
			// makes no further native calls.
			int nCount = EM_TR_GetStyleCount(hTheme);
			Style[] pStyle = new Style[nCount];
			for (int i = 0; i < nCount; i++)
			{
				int nMarkerStyle = 0;
				double dMarkerAngle = 0;
				int nMarkerSize = 0;
				int nLineStyle = 0;
				int clrLine = 0;
				int nLineWidth = 0;
				int nFillStyle = 0;
				int clrFillBack = 0;
				int clrFillFore = 0;
				// Fills the locals with index i's fields. They are then copied into a fresh Style,
				// with the three colors converted via Int32ToColor.
				EM_TR_GetStyleAt(hTheme, i, out nMarkerStyle,
				                 out dMarkerAngle, out nMarkerSize,
				                 out nLineStyle, out clrLine, out nLineWidth,
				                 out nFillStyle, out clrFillBack, out clrFillFore);
				pStyle[i] = new Style();
				pStyle[i].nMarkerStyle = nMarkerStyle;
				pStyle[i].dMarkerAngle = dMarkerAngle;
				pStyle[i].nMarkerSize = nMarkerSize;
				pStyle[i].nLineStyle = nLineStyle;
				pStyle[i].clrLine = InterToolkit.Int32ToColor(clrLine);
				pStyle[i].nLineWidth = nLineWidth;
				pStyle[i].nFillStyle = nFillStyle;
				pStyle[i].clrFillBack = InterToolkit.Int32ToColor(clrFillBack);
				pStyle[i].clrFillFore = InterToolkit.Int32ToColor(clrFillFore);
			}

			return pStyle;
		}
		public double[] GetValue()
		{
			int nCount = EM_TR_GetValueCount(hTheme);
			double[] pValue = new double[nCount];
			for (int i = 0; i < nCount; i++)
			{
				// Each value is written straight into its array slot through the out parameter.
				EM_TR_GetValueAt(hTheme, i, out pValue[i]);
			}
			return pValue;
		}
		public void SetStyle(Style[] styles)
		{
			// Length is read first, so a null array throws NullReferenceException before the
			// native list is cleared, and the existing styles stay in place.
			int nCount = styles.Length;
			// Clearing before appending makes this a full replacement; an empty array leaves the
			// native style list empty.
			EM_TR_RemoveAllStyle(hTheme);

			for (int i = 0; i < nCount; i++)
			{
				// dMarkerAngle is passed by ref from this local, so the native call never writes
				// into the caller's Style.
				int nMarkerStyle = 0;
				double dMarkerAngle = 0;
				int nMarkerSize = 0;
				int nLineStyle = 0;
				int clrLine = 0;
				int nLineWidth = 0;
				int nFillStyle = 0;
				int clrFillBack = 0;
				int clrFillFore = 0;
				nMarkerStyle = styles[i].nMarkerStyle;
				dMarkerAngle = styles[i].dMarkerAngle;
				nMarkerSize = styles[i].nMarkerSize;
				nLineStyle = styles[i].nLineStyle;
				clrLine = InterToolkit.ColorToInt32(styles[i].clrLine);
				nLineWidth = styles[i].nLineWidth;
				nFillStyle = styles[i].nFillStyle;
				clrFillBack = InterToolkit.ColorToInt32(styles[i].clrFillBack);
				clrFillFore = InterToolkit.ColorToInt32(styles[i].clrFillFore);
				EM_TR_AddStyle(hTheme, nMarkerStyle,
				               ref dMarkerAngle, nMarkerSize,
				               nLineStyle, clrLine, nLineWidth,
				               nFillStyle, clrFillBack, clrFillFore);
			}
		}

		public void SetValue(double[] values)
		{
			// As in SetStyle, a null array fails on Length before any values are removed.
			int nCount = values.Length;
			EM_TR_RemoveAllValue(hTheme);

			for (int i = 0; i < nCount; i++)
			{
				// Unlike SetStyle, which copies into locals first, this passes each element by ref
				// straight from the caller's array.
				EM_TR_AddValue(hTheme, ref values[i]);
			}
		}

		public string FieldName
		{
			get
			{
				// The native side writes the field name into a builder of capacity 256.
				StringBuilder strBuilder = new StringBuilder(256);
				EM_TR_GetFieldName(hTheme, strBuilder);
				return strBuilder.ToString();
			}
			set
			{
				EM_TR_SetFieldName(hTheme, value);
			}
		}
	}
}
