/*
 * Wraps a native unique-value theme from EMap.dll, held in the hTheme handle of Theme. Each entry
 * pairs a field value with a drawing style, and FieldName names the field those values come from.
 * GetStyle reads every native entry into two parallel arrays, converting packed colors with
 * InterToolkit. SetStyle clears all native entries and then adds the arrays back in order, so it
 * replaces entries rather than merging them. Creation, adoption and finalizer release follow the
 * same pattern as the other native wrappers here.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
    /// <summary>
    /// 单值专题图(ThemeUnique)
    /// </summary>
    public class ThemeUnique : Theme
    {
        #region DllImport

        [DllImport("EMap.dll")]
        private static extern void EM_TU_AddStyle(IntPtr hThemeUnique, string strFieldVaule, int nMarkerStyle, ref double dMarkerAngle, int nMarkerSize, int nLineStyle, int clrLine, int nLineWidth, int nFillStyle, int clrFillBack, int clrFillFore);

        [DllImport("EMap.dll")]
        private static extern IntPtr EM_TU_CreateInstance();

        [DllImport("EMap.dll")]
        private static extern void EM_TU_DestroyInstance(IntPtr hThemeUnique);

        [DllImport("EMap.dll")]
        private static extern void EM_TU_GetFieldName(IntPtr hThemeUnique, StringBuilder strFieldName);

        [DllImport("EMap.dll")]
        private static extern void EM_TU_GetStyleAt(IntPtr hThemeUnique, int nIndex, StringBuilder strFieldVaule, out int nMarkerStyle, out double dMarkerAngle, out int nMarkerSize, out int nLineStyle, out int clrLine, out int nLineWidth, out int nFillStyle, out int clrFillBack, out int clrFillFore);

        [DllImport("EMap.dll")]
        private static extern int EM_TU_GetStyleCount(IntPtr hThemeUnique);

        [DllImport("EMap.dll")]
        private static extern void EM_TU_RemoveAllStyle(IntPtr hThemeUnique);

        [DllImport("EMap.dll")]
        private static extern void EM_TU_SetFieldName(IntPtr hThemeUnique, string strFieldName);

        #endregion

        /// <summary>
        /// 创建ThemeUnique实例
        /// </summary>
        public ThemeUnique()
            : base(IntPtr.Zero)
        {
            hTheme = EM_TU_CreateInstance();
        }

        internal ThemeUnique(IntPtr hThemeUnique)
            : base(hThemeUnique)
        {
        }

        ~ThemeUnique()
        {
            if (hTheme != IntPtr.Zero)
            {
                EM_TU_DestroyInstance(hTheme);
                hTheme = IntPtr.Zero;
            }
        }

        /// <summary>
        /// 获取样式
        /// </summary>
        /// <param name="strFieldNames"></param>
        /// <param name="styles"></param>
        public void GetStyle(out string[] strFieldNames, out Style[] styles)
        {
            // The count is read once and sizes both arrays. With zero entries the caller gets two
            // empty arrays, not null.
            int nStyleCount = EM_TU_GetStyleCount(hTheme);
            strFieldNames = new string[nStyleCount];
            styles = new Style[nStyleCount];
            for (int i = 0; i < nStyleCount; i++)
            {
                // A new 256-character buffer for each entry receives the field value text, and no
                // length is passed to the native call.
                StringBuilder strFieldVaule = new StringBuilder(256);
                int nMarkerStyle = 0;
                double dMarkerAngle = 0;
                int nMarkerSize = 0;
                int nLineStyle = 0;
                int clrLine = 0;
                int nLineWidth = 0;
                int nFillStyle = 0;
                int clrFillBack = 0;
                int clrFillFore = 0;
                EM_TU_GetStyleAt(hTheme, i, strFieldVaule, out nMarkerStyle, out dMarkerAngle, out nMarkerSize, out nLineStyle, out clrLine, out nLineWidth, out nFillStyle, out clrFillBack, out clrFillFore);

                Style style = new Style();
                style.nMarkerStyle = nMarkerStyle;
                style.dMarkerAngle = dMarkerAngle;
                style.nMarkerSize = nMarkerSize;
                style.nLineStyle = nLineStyle;
                // Packed colors are unpacked with red in the low byte. For example, 0x0000FF
                // becomes R=255, G=0, B=0 with alpha 255.
                style.clrLine = InterToolkit.Int32ToColor(clrLine);
                style.nLineWidth = nLineWidth;
                style.nFillStyle = nFillStyle;
                style.clrFillBack = InterToolkit.Int32ToColor(clrFillBack);
                style.clrFillFore = InterToolkit.Int32ToColor(clrFillFore);

                // Field value i and style i are stored at the same index, which is how the two
                // arrays stay paired.
                strFieldNames[i] = strFieldVaule.ToString();
                styles[i] = style;
            }
        }

        /// <summary>
        /// 设置样式
        /// </summary>
        /// <param name="strFieldNames"></param>
        /// <param name="styles"></param>
        public bool SetStyle(string[] strFieldNames, Style[] styles)
        {
            // A length mismatch returns false before anything is cleared, so the native entries
            // stay as they were. Passing null for either array throws at this check.
            if (strFieldNames.Length != styles.Length)
            {
                return false;
            }
            int nStyleCount = strFieldNames.Length;
            // All existing entries are removed before the new ones are added. Two empty arrays
            // therefore leave the theme with no entries and still return true.
            EM_TU_RemoveAllStyle(hTheme);
            for (int i = 0; i < nStyleCount; i++)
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
                nMarkerStyle = styles[i].nMarkerStyle;
                dMarkerAngle = styles[i].dMarkerAngle;
                nMarkerSize = styles[i].nMarkerSize;
                nLineStyle = styles[i].nLineStyle;
                // ColorToInt32 packs only red, green and blue. A semi-transparent color set here
                // therefore comes back from GetStyle with alpha 255.
                clrLine = InterToolkit.ColorToInt32(styles[i].clrLine);
                nLineWidth = styles[i].nLineWidth;
                nFillStyle = styles[i].nFillStyle;
                clrFillBack = InterToolkit.ColorToInt32(styles[i].clrFillBack);
                clrFillFore = InterToolkit.ColorToInt32(styles[i].clrFillFore);

                // Entries are added in array order, and each field value is passed as given, with
                // no check for null or duplicates.
                EM_TU_AddStyle(hTheme, strFieldNames[i], nMarkerStyle, ref dMarkerAngle, nMarkerSize, nLineStyle, clrLine, nLineWidth, nFillStyle, clrFillBack, clrFillFore);
            }
            return true;
        }

        /// <summary>
        /// 专题值所在字段的名称
        /// </summary>
        public string FieldName
        {
            get
            {
                // The field name is read into a 256-character buffer filled by the native call,
                // the same pattern as the style values.
                StringBuilder strFieldName = new StringBuilder(256);
                EM_TU_GetFieldName(hTheme, strFieldName);
                return strFieldName.ToString();
            }
            set
            {
                EM_TU_SetFieldName(hTheme, value);
            }
        }

    }
}
