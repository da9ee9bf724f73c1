/*
 * Routes a batch of raw GPS data buffers to the parser for the given stream protocol, and that
 * parser fills the shared GPSDATAINFO record in place.
 */
using System.Collections.Generic;

namespace PriviRex.Lib.GNSSWin
{
    /// <summary>
    /// GPS 数据解析适配器对象。
    /// </summary>
    public class GPSParseAdapterObject
    {
        /// <summary>
        /// 分析数据并保存到 GPS 数据信息。
        /// </summary>
        /// <param name="data">GPS 数据源。</param>
        /// <param name="protocol">GPS 数据流的协议类型。</param>
        /// <param name="gpsInfo">GPS 数据信息。</param>
        public static void ParseData(List<byte[]> data, GpsDataStreamProtocol protocol, ref GPSDATAINFO gpsInfo)
        {
            // A null or empty batch does nothing, so gpsInfo keeps its earlier values.
            if (data != null && data.Count > 0)
            {
                // Any exception from a parser is swallowed. gpsInfo then keeps whatever that
                // parser set before it failed, and the caller gets no signal.
                try
                {
                    switch (protocol)
                    {
                        // Unknow parses nothing, as does any protocol value without a case.
                        case GpsDataStreamProtocol.Unknow:
                            break;
                        case GpsDataStreamProtocol.SirfBinary:
                            SirfParseAdapter.ParseData(data, ref gpsInfo);
                            break;
                        case GpsDataStreamProtocol.NMEA0183:
                            NMEAParseAdapter.ParseData(data, ref gpsInfo);
                            break;
                        case GpsDataStreamProtocol.UbloxBinary:
                            UbloxParseAdapter.ParseData(data, ref gpsInfo);
                            break;
                    }
                }
                catch
                {
                }
            }

        }
    }
}
