#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace PriviRex.Lib.GNSSWin
{
    #region  Ublox解码
    /// <summary>
    /// Each list entry is one whole binary frame: 0xB5 0x62, class, id, a payload length low byte
    /// first, the payload and two checksum bytes. Only NAV messages (class 0x01) are read, and
    /// multi-byte values are little-endian.
    /// </summary>
    public class UbloxParseAdapter
    {
        #region 解析接口
        public static void ParseData(List<byte[]> data, ref GPSDATAINFO gpsInfo)
        {
            if (data == null) return;
            if (data.Count < 1) return;

            for (int i = 0; i < data.Count; i++)
            {
                // Only frames whose total size is the payload length plus eight are parsed.
                if (data[i].Length > 8 && data[i].Length - 8 == ToInt(data[i], 4, 2) && data[i][2] == 0x01)
                {
                    byte[] payload = new byte[data[i].Length - 8];
                    Array.Copy(data[i], 6, payload, 0, payload.Length);
                    switch (data[i][3])
                    {
                        case 0x02:  // NAV-POSLLH
                            ParsePosLlh(payload, ref gpsInfo);
                            break;
                        case 0x03:  // NAV-STATUS
                            ParseStatus(payload, ref gpsInfo);
                            break;
                        case 0x04:  // NAV-DOP
                            ParseDop(payload, ref gpsInfo);
                            break;
                        case 0x12:  // NAV-VELNED
                            ParseVelNed(payload, ref gpsInfo);
                            break;
                        case 0x21:  // NAV-TIMEUTC
                            ParseTimeUtc(payload, ref gpsInfo);
                            break;
                        case 0x30:  // NAV-SVINFO
                            ParseSvInfo(payload, ref gpsInfo);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion

        #region NAV-POSLLH
        protected static void ParsePosLlh(byte[] payload, ref GPSDATAINFO gpsInfo)
        {
            // Degrees in units of 1e-7, heights and accuracies in millimetres.
            gpsInfo.Longitude = ToInt(payload, 4, 4) * 0.0000001;
            gpsInfo.Latitude = ToInt(payload, 8, 4) * 0.0000001;
            gpsInfo.AltitudeHAE = ToInt(payload, 12, 4) * 0.001;
            gpsInfo.AltitudeMSL = ToInt(payload, 16, 4) * 0.001;
            gpsInfo.Altitude = gpsInfo.AltitudeHAE;

            gpsInfo.HorEstimateAccuracy = (uint)ToInt(payload, 20, 4) * 0.001;
            gpsInfo.VerEstimateAccuracy = (uint)ToInt(payload, 24, 4) * 0.001;
            gpsInfo.EstimateAccuracy = Math.Sqrt(Math.Pow(gpsInfo.HorEstimateAccuracy, 2) + Math.Pow(gpsInfo.VerEstimateAccuracy, 2));
        }
        #endregion

        #region NAV-STATUS
        protected static void ParseStatus(byte[] payload, ref GPSDATAINFO gpsInfo)
        {
            // gpsFix: 0 none, 1 dead reckoning, 2 2D, 3 3D, 4 GPS and dead reckoning, 5 time only.
            int gpsFix = payload[4];
            // flags bit 0: fix valid; bit 1: differential corrections applied.
            int flags = payload[5];
            bool fixed3 = gpsFix == 3 || gpsFix == 4;

            if ((flags & 0x01) != 0 && (gpsFix == 2 || fixed3))
                gpsInfo.Quality = (flags & 0x02) != 0 ? 2 : 1;
            else
                gpsInfo.Quality = 0;

            gpsInfo.FixMode = fixed3 ? 3 : (gpsFix == 2 ? 2 : 0);
        }
        #endregion

        #region NAV-DOP
        protected static void ParseDop(byte[] payload, ref GPSDATAINFO gpsInfo)
        {
            // Units of 0.01.
            gpsInfo.PDOP = ToInt(payload, 6, 2) * 0.01;
            gpsInfo.VDOP = ToInt(payload, 10, 2) * 0.01;
            gpsInfo.HDOP = ToInt(payload, 12, 2) * 0.01;
        }
        #endregion

        #region NAV-VELNED
        protected static void ParseVelNed(byte[] payload, ref GPSDATAINFO gpsInfo)
        {
            // Ground speed in cm/s to km/h, heading in units of 1e-5 degrees.
            gpsInfo.Speed = (uint)ToInt(payload, 20, 4) * 0.036;
            gpsInfo.Course = ToInt(payload, 24, 4) * 0.00001;
        }
        #endregion

        #region NAV-TIMEUTC
        protected static void ParseTimeUtc(byte[] payload, ref GPSDATAINFO gpsInfo)
        {
            int year = ToInt(payload, 12, 2);
            int month = payload[14];
            int day = payload[15];
            int hour = payload[16];
            int minute = payload[17];
            // Whole seconds plus the signed nanosecond part.
            double seconds = payload[18] + ToInt(payload, 8, 4) * 0.000000001;
            try
            {
                gpsInfo.UtcDateTime = new DateTime(year, month, day, hour, minute, (int)seconds);
                gpsInfo.UtcDateTimeString = string.Format("{0}/{1}/{2} {3}:{4:00}:{5:00.000}", year, month, day, hour, minute, seconds);
                gpsInfo.UtcTimeString = string.Format("{0}:{1:00}:{2:00.000}", hour, minute, seconds);
            }
            catch
            {
                gpsInfo.UtcDateTime = new DateTime();
                gpsInfo.UtcDateTimeString = string.Empty;
                gpsInfo.UtcTimeString = string.Empty;
            }
        }
        #endregion

        #region NAV-SVINFO
        protected static void ParseSvInfo(byte[] payload, ref GPSDATAINFO gpsInfo)
        {
            gpsInfo.SatsInfoValid = false;

            // One 12-byte block per channel from offset 8: channel, PRN, flags (bit 0: used in
            // the solution), quality, C/N0, elevation (signed byte), azimuth (signed 16 bits).
            int count = Math.Min(payload[4], (payload.Length - 8) / 12);
            gpsInfo.SatsNumInView = count;
            gpsInfo.SatsInfo.Clear();
            gpsInfo.SatsPrnInSolution.Clear();
            for (int i = 0; i < count; i++)
            {
                int p = 8 + i * 12;
                string prn = string.Format("{0:00}", payload[p + 1]);
                gpsInfo.SatsInfo.Add(new SATELLITE(prn, (sbyte)payload[p + 5], (short)ToInt(payload, p + 6, 2), payload[p + 4]));
                if ((payload[p + 2] & 0x01) != 0)
                    gpsInfo.SatsPrnInSolution.Add(prn);
            }
            gpsInfo.SatsNumInSolution = gpsInfo.SatsPrnInSolution.Count;

            gpsInfo.SatsInfoValid = true;
        }
        #endregion

        #region 辅助函数
        /// <summary>
        /// Reads size bytes low byte first; four bytes give a signed value.
        /// </summary>
        protected static int ToInt(byte[] data, int offset, int size)
        {
            int value = 0;
            for (int i = size - 1; i >= 0; i--)
            {
                value = (value << 8) | data[offset + i];
            }
            return value;
        }
        #endregion
    }
    #endregion
}
