/*
 * A point-symbol library type. It adds nothing to SymbolLib's lookup by ID.
 */
using System;

namespace JalvoVik.Objects
{
	/// <summary>
	/// MarkerSymbolLib是一个点符号库
	/// </summary>
	public class MarkerSymbolLib : SymbolLib
	{
		internal MarkerSymbolLib(IntPtr hMarkerSymbolLib) : base(hMarkerSymbolLib)
		{
		}
	}
}
