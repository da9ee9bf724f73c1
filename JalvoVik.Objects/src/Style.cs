/*
 * Plain value bag for one marker, line and fill style; ThemeRange converts its colors to and from
 * native integers.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
namespace JalvoVik.Objects
{
	public struct Style
	{
		public int nMarkerStyle;
		public double dMarkerAngle;
		public int nMarkerSize;
		public int nLineStyle;
		public Color clrLine;
		public int nLineWidth;
		public int nFillStyle;
		public Color clrFillBack;
		public Color clrFillFore;
		
	}
}
