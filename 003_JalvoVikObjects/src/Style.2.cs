using System.Drawing;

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
		
	}
}
