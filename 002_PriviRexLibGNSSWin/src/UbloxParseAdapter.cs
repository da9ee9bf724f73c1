#region Using Directives

using System.Collections.Generic;

#endregion

namespace PriviRex.Lib.GNSSWin
{
    #region  Ublox解码
    /// <summary>
    /// Accepts the same arguments as the other adapters but leaves gpsInfo untouched.
    /// </summary>
    public class UbloxParseAdapter
    {
        public static void ParseData(List<byte[]> data, ref GPSDATAINFO gpsInfo)
        {
        }
    }
    #endregion
}
