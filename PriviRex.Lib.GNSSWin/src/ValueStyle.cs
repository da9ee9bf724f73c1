/*
 * Lists the kinds of value a field can hold, from plain numbers to coordinates, azimuth and IP
 * address.
 */
namespace PriviRex.Lib.GNSSWin
{
    using System.Windows.Forms;

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.SuperGrid;

    public enum ValueStyle
    {
        None = -1,
        UnsignedInteger = 0,
        Integer = 1,
        Float = 2,
        Latitude = 3,
        Longitude = 4,
        Azimuth = 5,
        IPAddress = 6
    }
}
