using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// SymbolLib 是符号库的基类, 按符号ID提供符号.
	/// </summary>
	public class SymbolLib
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern IntPtr EM_SL_GetSymbolByID(IntPtr hSymbolLib, int nID);
		#endregion

		internal IntPtr hSymbolLib;

		/// <summary>
		/// The library belongs to the resource, so no finalizer destroys it.
		/// </summary>
		internal SymbolLib(IntPtr hSymbolLib)
		{
			this.hSymbolLib = hSymbolLib;
		}

		/// <summary>
		/// 按ID取得符号, 库中没有该ID时返回null.
		/// </summary>
		public Symbol GetSymbolByID(int nID)
		{
			IntPtr hSymbol = EM_SL_GetSymbolByID(hSymbolLib, nID);
			if (hSymbol == IntPtr.Zero) return null;
			return new Symbol(hSymbol);
		}
	}
}
