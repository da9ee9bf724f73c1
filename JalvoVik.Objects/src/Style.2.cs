/*
 * Holds drawing style values for markers, lines and fills, with defaults set by field
 * initializers. It moves these values to and from a native object handle through one native getter
 * and one native setter. Colors cross the boundary as 32-bit integers converted by InterToolkit,
 * and the other fields pass through unchanged.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 地物绘制风格信息.
	/// </summary>
	public class Style
	{
		// 标志点的旋转角度，正北为0度，以正北顺时针方向为正向旋转角的正方向.
		public double			dMarkerAngle = 0;
		// 地物填充颜色
		public Color			clrFillBack= Color.FromArgb(255,255,255);
		// 地物填充前景颜色
		public Color			clrFillFore= Color.FromArgb(189,235, 255);
		// 地物线画颜色
		public Color			clrLine= Color.FromArgb(0, 0, 0);
		// 地物填充样式.
		public int				nFillStyle = 0;
		// 地物线画样式.
		public int				nLineStyle = 0;
		// 地物线画宽度.
		public int				nLineWidth = 1;
		// 标志点的类型.
		public int				nMarkerStyle = 0;
		// 标志点的大小
		public int				nMarkerSize = 24;

		#region DllImport
		// 几何对象、矢量图层、选择集和跟踪图层的风格都经由这两个函数读写.
		[DllImport("EMap.dll")]
		private static extern void EM_ST_GetStyle(IntPtr hObject, out int nMarkerStyle, out double dMarkerAngle, out int nMarkerSize,
			out int nLineStyle, out int clrLine, out int nLineWidth, out int nFillStyle, out int clrFillBack, out int clrFillFore);

		[DllImport("EMap.dll")]
		private static extern void EM_ST_SetStyle(IntPtr hObject, int nMarkerStyle, ref double dMarkerAngle, int nMarkerSize,
			int nLineStyle, int clrLine, int nLineWidth, int nFillStyle, int clrFillBack, int clrFillFore);
		#endregion

		internal static Style FromHandle(IntPtr hObject)
		{
			// Every field except the three colors is overwritten directly through the out
			// arguments, so only the color defaults of this new Style are replaced later.
			Style style = new Style();
			// A Color field cannot receive an out int argument, so the native colors arrive in int
			// locals and are converted afterwards.
			int clrLine, clrFillBack, clrFillFore;
			EM_ST_GetStyle(hObject, out style.nMarkerStyle, out style.dMarkerAngle, out style.nMarkerSize,
				out style.nLineStyle, out clrLine, out style.nLineWidth, out style.nFillStyle, out clrFillBack, out clrFillFore);
			style.clrLine = InterToolkit.Int32ToColor(clrLine);
			style.clrFillBack = InterToolkit.Int32ToColor(clrFillBack);
			style.clrFillFore = InterToolkit.Int32ToColor(clrFillFore);
			return style;
		}

		internal void ToHandle(IntPtr hObject)
		{
			// The angle is passed by ref, so it is first copied to a local; any native write
			// through the reference leaves dMarkerAngle unchanged.
			double dAngle = dMarkerAngle;
			EM_ST_SetStyle(hObject, nMarkerStyle, ref dAngle, nMarkerSize, nLineStyle, InterToolkit.ColorToInt32(clrLine),
				nLineWidth, nFillStyle, InterToolkit.ColorToInt32(clrFillBack), InterToolkit.ColorToInt32(clrFillFore));
		}
	}
}
