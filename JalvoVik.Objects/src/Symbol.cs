using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// Symbol 表示符号库中的一个符号
	/// </summary>
	public class Symbol
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern void EM_SYM_Draw(IntPtr hSymbol, IntPtr hDC, int nWidth, int nHeight, int clr);
		#endregion

		internal IntPtr hSymbol;

		/// <summary>
		/// The symbol belongs to its library, so no finalizer destroys it.
		/// </summary>
		internal Symbol(IntPtr hSymbol)
		{
			this.hSymbol = hSymbol;
		}

		/// <summary>
		/// 以给定颜色把符号画到一张新位图上
		/// </summary>
		public Bitmap GetBitmap(int nWidth, int nHeight, Color clr)
		{
			Bitmap bitmap = new Bitmap(nWidth, nHeight);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				IntPtr hDC = g.GetHdc();
				EM_SYM_Draw(hSymbol, hDC, nWidth, nHeight, InterToolkit.ColorToInt32(clr));
				g.ReleaseHdc(hDC);
			}
			return bitmap;
		}
	}
}
