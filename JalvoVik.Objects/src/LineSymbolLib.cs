/*
 * Types a native line symbol library handle, passing it unchanged to SymbolLib.
 */
using System;

namespace JalvoVik.Objects
{
	/// <summary>
	/// LineSymbolLib是一个线符号库
	/// </summary>
	public class LineSymbolLib:SymbolLib
	{
		internal LineSymbolLib(IntPtr hLineSymbolLib)
			:base(hLineSymbolLib)
		{

		}
	}
}
