/*
 * Declares enumerations for measurement units, theme kinds, symbol and symbol-library kinds, text
 * alignment and scale styles.
 */
using System.Windows.Forms;
namespace JalvoVik.Objects
{
public enum Unit
{
	AU_MILIMETER = 10,
	AU_CENTIMETER = 100,
	AU_DECIMETER = 1000,
	AU_METER = 10000,
	AU_KILOMETER = 10000000,
	AU_INCH = 254,
	AU_FOOT = 3048,
	AU_YARD_SEARS = 9144,
	/// <summary>
	/// AU_YARD shares 9144 with AU_YARD_SEARS, so the two compare equal and converting 9144 to a
	/// name yields only one of them.
	/// </summary>
	AU_YARD = 9144,
	AU_MILE = 16090000,
	AU_DEGREE = 1001745329,
}

public enum ThemeType : int
{
	ttNone = 0,
	ttUnique = 1,
	ttRange = 2,
	/// <summary>
	/// The values jump from 2 to 7, so an int from 3 to 6 casts without error but matches no named
	/// member.
	/// </summary>
	ttLabel = 7,
}

public enum SymbolType
{
	MarkerSymbol = 0,
	/// <summary>
	/// 线
	/// </summary>
	LineSymbol = 1,
	/// <summary>
	/// 填充样式
	/// </summary>
	FillSymbol = 2,
}

public enum TextAlign:int
{
	/// <summary>
	/// The members take implicit values 0 to 11 in declared order, so inserting or reordering
	/// members changes their int values.
	/// </summary>
	TopLeft,
	TopCenter,
	TopRight,
	BaselineLeft,
	BaselineCenter,
	BaselineRight,
	BottomLeft,
	BottomCenter,
	BottomRight,
	MiddleLeft,
	MiddleCenter,
	MiddleRight,
}

public enum SymbolLibType
{
	/// <summary>
	/// 点符号库
	/// </summary>
	MarkerSymbolLib,
	/// <summary>
	/// 线符号库
	/// </summary>
	LineSymbolLib
}

public enum ScaleType
{
	TextStyle = 0,
	GriddingStyle = 1,
	RailWayStyle = 2,
	RailWayMidSplitStyle = 3,
	RuleStyle = 4,
	BarrierStyle = 5,
	GreatWallStyle = 6,
	LineCrossRailWayStyle = 7,
	SawtoothStyle = 8,
}

}
