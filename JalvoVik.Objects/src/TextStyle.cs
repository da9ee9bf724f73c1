using System.Drawing;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 文本风格类.
	/// </summary>
	public class TextStyle
	{
		// 文本字体样式,EM_FONTWEIGHT_CONSTANTS,默认普通细体
		public	int				nStyle = 0;	 
		// 字体粗细值(0-1000)	
		public	int				nWeight = 0;		
		// 是否粗体字
		public	bool			bBold = false;		
		// 是否斜体，默认非斜体
		public	bool			bItalic = false;		
		// 是否有阴影，默认无阴影
		public	bool			bShadow = false;		
		// 是否有光晕，默认无光晕
		public	bool			bHalo = false; 		
		// 是否有下划线，默认没有
		public	bool			bUnderline = false; 		
		// 是否有删除线，默认没有
		public	bool			bStrikeOut = false;			
		// 字体的高度
		public	double			dHeight = 64; 		
		// 字体旋转角度(角度制)
		public	double			dAngle = 0;	
		// 斜体与垂直方向的夹角
		public	double			dItalicAngle = 0;	
		// 字符的宽度
		public	double			dWidth = 0;	
		// 字体文本前景色
		public	Color			clrFore = Color.FromArgb(0, 0, 0);
		// 文字的背景色
		public	Color			clrBack = Color.FromArgb(0, 0, 0); 
		// 是否背景透明
		public	bool			bBackOpaque = false;		
		// 字体对齐方式
		public	TextAlign		nAlign;
		// 字体字符串信息;
		public	string			strFaceName = "宋体";
	}
}
