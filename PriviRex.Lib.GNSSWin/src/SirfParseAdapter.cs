/*
 * Decodes a list of SiRF binary frames into the GPSDATAINFO passed by reference. ParseData checks
 * each frame's high-byte-first length field against the frame size. It then strips four bytes from
 * each end with GetPayloadData and dispatches on the message ID. That ID stays as payload byte 0,
 * so every parser's field offsets count from it. Each parser overwrites only the fields it
 * decodes, so gpsInfo keeps the latest value of each field across frames and calls.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;

#endregion

namespace PriviRex.Lib.GNSSWin
{
    #region class SirfParseAdapter 兼容SIRF协议解析器
    /// <summary>
    /// All members are static and the class keeps no state; results go only into the gpsInfo
    /// argument.
    /// </summary>
    public class SirfParseAdapter
    {
        #region 解析接口
        /// <summary>
        /// 解析二进制异步数据
        /// </summary>
        /// <param name="data">数据源</param>
        public static void ParseData(List<byte[]> data, ref GPSDATAINFO gpsInfo)
        {
            // A null or empty list leaves gpsInfo untouched.
            if (data == null) return;
            if (data.Count < 1) return;

            for (int i = 0; i < data.Count; i++)
            {
                // Frames of five bytes or fewer are skipped before bytes 2 to 4 are read.
                if (data[i].Length > 5)
                {
                    int count;
                    // Bytes 2 and 3 hold the payload length, high byte first, so {0x00, 0x29}
                    // gives 41.
                    byte[] countBytes = new byte[] { data[i][2], data[i][3] };
                    count = ToInt(countBytes);

                    // The frame must be exactly the payload plus four bytes before and four after,
                    // so a 41-byte payload needs a 49-byte frame. Any other size, or a zero
                    // length, drops the frame silently.
                    if (count > 0 && data[i].Length - 8 == count)
                    {
                        // Byte 4 is the message ID and becomes payload[0] after extraction, which
                        // is why the parsers' offsets start counting at it.
                        switch (data[i][4])
                        {
                            case 2:     // tracker status
                                ParseMsg2(GetPayloadData(data[i]), ref gpsInfo);
                                break;
                            case 4:     // measured navigation solution
                                ParseMsg4(GetPayloadData(data[i]), ref gpsInfo);
                                break;
                            case 41:    // geodetic navigation data
                                ParseMsg41(GetPayloadData(data[i]), ref gpsInfo);
                                break;
                            case 27:    // DGPS status
                                ParseMsg27(GetPayloadData(data[i]), ref gpsInfo);
                                break;
                            // ID 3 and every unlisted ID fall through without touching gpsInfo.
                            case 3:
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        #region Message M.I.D.2
        protected static void ParseMsg2(byte[] payload, ref GPSDATAINFO gpsInfo)
        {
            // Byte 28 is the number of satellites used, and their PRNs follow one byte each from
            // offset 29.
            gpsInfo.SatsNumInSolution = payload[28];

            // Cleared first so the list holds only PRNs from this message.
            gpsInfo.SatsPrnInSolution.Clear();
            for (int i = 0; i < gpsInfo.SatsNumInSolution; i++)
            {
                // Stored as zero-padded text, so PRN 5 becomes "05".
                gpsInfo.SatsPrnInSolution.Add(string.Format("{0:00}", payload[29 + i]));
            }
        }
        #endregion

        #region Msg M.I.D.4
        protected static void ParseMsg4(byte[] payload, ref GPSDATAINFO gpsInfo)
        {
            // If indexing past the payload ends the loop with an exception, this stays false and
            // the partly rebuilt list stays marked invalid.
            gpsInfo.SatsInfoValid = false;

            // visible sats
            gpsInfo.SatsNumInView = payload[7];

            // sats info
            gpsInfo.SatsInfo.Clear();
            // Each satellite takes a 15-byte block from offset 8: PRN, azimuth, elevation, two
            // skipped bytes, then ten signal values.
            for (int i = 0; i < gpsInfo.SatsNumInView; i++)
            {
                string prn = string.Format("{0:00}", payload[8 + i * 15]);  // Bit 7 仅为GPS指示
                // Stored units are 1.5 degrees for azimuth and half degrees for elevation, so a
                // raw azimuth of 40 is 60 degrees.
                double azimuth = payload[9 + i * 15] * 1.5;
                double elevation = payload[10 + i * 15] / 2.0;
                // The block's ten signal values are summed here and averaged below, so ten
                // readings of 40 give an SNR of 40.
                double snr = 0;

                for (int j = 0; j < 10; j++)
                {
                    snr += payload[13 + j + i * 15];
                }

                // Azimuth and elevation are truncated toward zero before storing.
                gpsInfo.SatsInfo.Add(new SATELLITE(prn, (int)elevation, (int)azimuth, snr / 10));
            }

            // Set only after every listed satellite has been added.
            gpsInfo.SatsInfoValid = true;
        }
        #endregion

        #region Msg M.I.D.41
        /// <summary>
        /// Parse Geodetic Navigation data
        /// </summary>
        /// <param name="payload"></param>
        protected static void ParseMsg41(byte[] payload, ref GPSDATAINFO gpsInfo)
        {
            // navigation mode
            ushort navMode;
            // Payload bytes 3 and 4 form the navigation mode word, high byte first.
            byte[] shortByte = new byte[] { payload[3], payload[4] };
            navMode = (ushort)ToInt(shortByte);
            // Bit 0x80 wins whatever the low three bits hold. Otherwise low bits 1 to 6 mean a fix
            // and 0 or 7 mean none, so 0x0084 gives quality 2.
            if ((navMode & 0x0080) != 0)
                gpsInfo.Quality = 2;  // DGPS Mode
            else if ((navMode & 0x0007) > 0 && (navMode & 0x0007) < 0x0007)
                gpsInfo.Quality = 1; // GPS Fix
            else
                gpsInfo.Quality = 0; // Fix Invalid

            // Low bits equal to 3 give FixMode 2, 4 to 7 give 3, and 0 to 2 give 0, so 0x0084
            // gives 3.
            if ((navMode & 0x0007) == 3)
            {
                gpsInfo.FixMode = 2;
            }
            else
            {
                if ((navMode & 0x0007) > 3)
                    gpsInfo.FixMode = 3;
                else
                    gpsInfo.FixMode = 0;
            }

            // UTC time
            int year, month, day, hour, minute;
            double seconds;

            // The year is two bytes at 11 and 12, followed by one byte each for month, day, hour
            // and minute.
            shortByte = new byte[] { payload[11], payload[12] };
            year = ToInt(shortByte);
            month = payload[13];
            day = payload[14];
            hour = payload[15];
            minute = payload[16];
            shortByte = new byte[] { payload[17], payload[18] };
            // Seconds arrive as milliseconds, so 59999 becomes 59.999.
            seconds = ToInt(shortByte) * 0.001;
            try
            {
                // DateTime gets whole seconds only; the fraction survives only in the two strings.
                gpsInfo.UtcDateTime = new DateTime(year, month, day, hour, minute, (int)seconds);
                gpsInfo.UtcDateTimeString = string.Format("{0}/{1}/{2} {3}:{4:00}:{5:00.000}", year, month, day, hour, minute, seconds);
                gpsInfo.UtcTimeString = string.Format("{0}:{1:00}:{2:00.000}", hour, minute, seconds);
            }
            catch
            {
                // Any field DateTime rejects, such as 60000 ms becoming second 60 or a zero month,
                // lands here and clears all three time fields.
                gpsInfo.UtcDateTime = new DateTime();
                gpsInfo.UtcDateTimeString = string.Empty;
                gpsInfo.UtcTimeString = string.Empty;
            }

            // Latitude and Longitude, WGS84
            shortByte = new byte[] { payload[23], payload[24], payload[25], payload[26] };
            // Four bytes read as a signed 32-bit value in units of 1e-7 degrees, so negative
            // values decode correctly; 300000000 gives 30.0.
            gpsInfo.Latitude = ToInt(shortByte) * 0.0000001;

            shortByte = new byte[] { payload[27], payload[28], payload[29], payload[30] };
            gpsInfo.Longitude = ToInt(shortByte) * 0.0000001;

            // Altitude, WGS84, m
            shortByte = new byte[] { payload[31], payload[32], payload[33], payload[34] };
            // Heights are in hundredths of a metre, so 12345 gives 123.45.
            gpsInfo.AltitudeHAE = ToInt(shortByte) * 0.01;

            // Altitude above MSL
            shortByte = new byte[] { payload[35], payload[36], payload[37], payload[38] };
            gpsInfo.AltitudeMSL = ToInt(shortByte) * 0.01;

            // Altitude mirrors the ellipsoid height, not the MSL value.
            gpsInfo.Altitude = gpsInfo.AltitudeHAE;

            // estimated error
            shortByte = new byte[] { payload[50], payload[51], payload[52], payload[53] };
            // The raw value is in hundredths and is tripled, so 150 gives 4.5.
            gpsInfo.HorEstimateAccuracy = 3 * ToInt(shortByte) * 0.01;

            shortByte = new byte[] { payload[54], payload[55], payload[56], payload[57] };
            gpsInfo.VerEstimateAccuracy = 3 * ToInt(shortByte) * 0.01;

            // The combined error is the root of the summed squares, so 3 and 4 give 5.
            gpsInfo.EstimateAccuracy = Math.Sqrt(Math.Pow(gpsInfo.HorEstimateAccuracy, 2) + Math.Pow(gpsInfo.VerEstimateAccuracy, 2));

            // speed
            shortByte = new byte[] { payload[40], payload[41] };
            // Two bytes, so never negative; 1000 hundredths of a metre per second (10 m/s) become
            // 36 in km/h.
            gpsInfo.Speed = ToInt(shortByte) * 0.036;

            // Course
            shortByte = new byte[] { payload[42], payload[43] };
            // Hundredths of a degree, so 9000 gives 90.0.
            gpsInfo.Course = ToInt(shortByte) * 0.01;
        }
        #endregion

        #region Msg M.I.D.27
        /// <summary>
        /// Parse DGPS Data
        /// </summary>
        /// <param name="payload"></param>
        protected static void ParseMsg27(byte[] payload, ref GPSDATAINFO gpsInfo)
        {
            // Byte 1 is the first byte after the message ID and is stored unchanged.
            int mode = payload[1];
            gpsInfo.DgpsStatus = mode;
        }
        #endregion

        #region 辅助函数
        /// <summary>
        /// Builds a hex string from the bytes, first byte most significant, and parses it, so
        /// {0x01, 0x2C} gives 300. Two bytes give 0 to 65535, while four bytes wrap to a signed
        /// value, so {0xFF, 0xFF, 0xFF, 0xFF} gives -1.
        /// </summary>
        protected static int ToInt(params byte[] data)
        {
            System.Text.StringBuilder strRet = new System.Text.StringBuilder(4);
            for (int i = 0; i < data.Length; i++)
            {
                strRet.Append(String.Format("{0:X2}", data[i]));
            }
            return Convert.ToInt32(strRet.ToString(), 16);
        }

        protected static byte[] GetPayloadData(byte[] data)
        {
            // The payload length is the frame length minus eight; ParseData only calls this when
            // that difference is positive.
            byte[] payload = new byte[data.Length - 8];
            // Copies indices 4 through Length-5, dropping four bytes at each end, so a 49-byte
            // frame yields indices 4 to 44, which is 41 bytes.
            for (int i = 4; i <= data.Length - 1 - 4; i++)
            {
                payload[i - 4] = data[i];
            }
            return payload;
        }
        #endregion
    }
    #endregion
}
