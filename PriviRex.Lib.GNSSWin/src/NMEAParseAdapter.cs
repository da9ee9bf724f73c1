/*
 * Turns NMEA 0183 text sentences from the GP talker into fields of one GPSDATAINFO passed by
 * reference. ParseData decodes each received byte array as ASCII and routes it by its first six
 * characters to a parser for that sentence type. Each parser checks the prefix, cuts at the
 * asterisk, splits on commas and requires enough fields. Any field that fails RegValue.Validate is
 * replaced by a default before it is parsed with the invariant culture. Position, time, course and
 * speed are written by more than one sentence type, so the one parsed last wins. GSV progress
 * lives in static counters, and GSA reads an accuracy value that GST writes.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

#endregion

namespace PriviRex.Lib.GNSSWin
{
    /// <summary>
    /// GPS Serial数据ASCII码适配器静态类,实现GPS设备通用解析接口
    /// </summary>
    public class NMEAParseAdapter
    {
        #region 解析接口 & 静态变量
        /// <summary>
        /// Guards SatsInfo while a GSV group clears and refills it.
        /// </summary>
        private static object SyncLock = new object();

        /// <summary>
        /// 解析二进制异步数据
        /// </summary>
        /// <param name="data">数据源</param>
        public static void ParseData(List<byte[]> data, ref GPSDATAINFO gpsInfo)
        {
            // A null or empty list leaves gpsInfo untouched.
            if (data == null) return;
            if (data.Count < 1) return;

            // Entries are handled in list order and each parser overwrites fields in gpsInfo, so
            // where several sentence types share a field the later entry decides its final value.
            for(int i=0; i<data.Count; i++)
            {
                // Every entry is read as ASCII; one shorter than six characters, such as a cut-off
                // line, falls to default like any other unknown sentence.
                string sentence = Encoding.ASCII.GetString(data[i], 0, data[i].Length);
                // Only talker GP sentences are handled; other talkers fall to default.
                switch (sentence.Length < 6 ? sentence : sentence.Substring(0, 6))
                {
                    case "$GPGGA":
                        ParseGGA(sentence, ref gpsInfo);
                        break;
                    // GSV is the only sentence whose result depends on earlier calls, through the
                    // static message counters.
                    case "$GPGSV":
                        ParseGSV(sentence, ref gpsInfo);
                        break;
                    // The GSA accuracy estimate depends on the HorEstimateAccuracy value already
                    // in gpsInfo, which GST writes, so the order of these two in the list affects
                    // the result.
                    case "$GPGSA":
                        ParseGSA(sentence, ref gpsInfo);
                        break;
                    case "$GPGLL":
                        ParseGLL(sentence, ref gpsInfo);
                        break;
                    // RMC builds a full UtcDateTime from a two-digit year; ZDA does the same from
                    // a four-digit year, while GGA and GLL set only the time string.
                    case "$GPRMC":
                        ParseRMC(sentence, ref gpsInfo);
                        break;
                    case "$GPZDA":
                        ParseZDA(sentence, ref gpsInfo);
                        break;
                    case "$GPVTG":
                        ParseVTG(sentence, ref gpsInfo);
                        break;
                    case "$GPGST":
                        ParseGST(sentence, ref gpsInfo);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region Parse GPGGA
        /// <summary>
        /// 解析GPGGA语句
        /// </summary>
        /// <param name="sentence">GPGGA语句</param>
        protected static void ParseGGA(string sentence, ref GPSDATAINFO gpsInfo)
        {
            // A sentence without an asterisk is ignored entirely, so a line cut off before its
            // checksum changes nothing.
            if (sentence.StartsWith("$GPGGA") && sentence.IndexOf("*") > 0)
            {
                // The checksum after the asterisk is cut off and not verified.
                string datastr = sentence.Substring(0, sentence.IndexOf("*"));
                // Empty fields stay in the split as empty strings, so field positions hold even
                // when the receiver leaves values blank; "$GPGGA,,,,," still has the time at index
                // 1.
                string[] data = Regex.Split(datastr, ",");
                // Fourteen fields are needed because index 13 is read.
                if (data.Length > 13)
                {
                    string raw = string.Empty;

                    // UTC time
                    raw = RegValue.Validate(data[1], ValueStyle.Float) ? data[1] : "000000";
                    int hour, minute;
                    double seconds;
                    hour = int.Parse(raw.Substring(0, 2));
                    minute = int.Parse(raw.Substring(2, 2));
                    // Everything after hhmm is seconds, so "123519.50" gives 19.5.
                    seconds = double.Parse(raw.Substring(4, raw.Length - 4), CultureInfo.InvariantCulture);
                    // Hours are not padded while minutes and seconds are, so 09:05:03.5 comes out
                    // as "9:05:03.500"; a blank field gives "0:00:00.000" from the "000000"
                    // default.
                    gpsInfo.UtcTimeString = string.Format("{0}:{1:00}:{2:00.000}", hour, minute, seconds);

                    // latitude
                    raw = RegValue.Validate(data[2], ValueStyle.Float) ? data[2] : "0";
                    // South and west hemispheres are negative.
                    gpsInfo.Latitude = UnitConverter.DmmToDegree(double.Parse(raw, CultureInfo.InvariantCulture)) * (data[3] == "S" ? -1 : 1);

                    // longitude
                    raw = RegValue.Validate(data[4], ValueStyle.Float) ? data[4] : "0";
                    // DmmToDegree gets the unsigned ddmm.mmmm value and the hemisphere letter sets
                    // the sign afterwards, e.g. 01131.000 with W gives 11 + 31/60, stored as
                    // -11.516667.
                    gpsInfo.Longitude = UnitConverter.DmmToDegree(double.Parse(raw, CultureInfo.InvariantCulture)) * (data[5] == "W" ? -1 : 1);

                    // quality indicator
                    raw = RegValue.Validate(data[6], ValueStyle.Integer) ? data[6] : "0";
                    // The fix quality indicator is stored as sent; a blank field gives 0.
                    gpsInfo.Quality = int.Parse(raw);

                    // satellites in solution
                    raw = RegValue.Validate(data[7], ValueStyle.Integer) ? data[7] : "0";
                    gpsInfo.SatsNumInSolution = int.Parse(raw);

                    // HDOP
                    raw = RegValue.Validate(data[8], ValueStyle.Float) ? data[8] : "0";
                    // mean sea level altitude
                    raw = RegValue.Validate(data[9], ValueStyle.Float) ? data[9] : "0";
                    // MSL altitude must be set before the ellipsoid line below, which adds the
                    // separation to it.
                    gpsInfo.AltitudeMSL = double.Parse(raw, CultureInfo.InvariantCulture);

                    // ellipsoid altitude
                    raw = RegValue.Validate(data[11], ValueStyle.Float) ? data[11] : "0";
                    // Ellipsoid height is built as mean sea level altitude plus the separation
                    // field.
                    gpsInfo.AltitudeHAE = double.Parse(raw, CultureInfo.InvariantCulture) + gpsInfo.AltitudeMSL;
                    // Altitude is published as the ellipsoid height, e.g. 545.4 MSL with a
                    // separation of 46.9 gives 592.3.
                    gpsInfo.Altitude = gpsInfo.AltitudeHAE;

                    // age differential
                    raw = RegValue.Validate(data[13], ValueStyle.Float) ? data[13] : "0";
                }
            }
        }
        #endregion

        #region Parse GPGSA
        /// <summary>
        /// 解析GPGSA语句
        /// </summary>
        /// <param name="sentence">GPGSA语句</param>
        protected static void ParseGSA(string sentence, ref GPSDATAINFO gpsInfo)
        {
            // Same acceptance rule as GGA: the GP prefix and an asterisk, or nothing changes.
            if (sentence.StartsWith("$GPGSA") && sentence.IndexOf("*") > 0)
            {
                string datastr = sentence.Substring(0, sentence.IndexOf("*"));
                string[] data = Regex.Split(datastr, ",");
                // Eighteen fields are needed because index 17 is read.
                if (data.Length > 17)
                {
                    string raw = string.Empty;

                    // mode 2
                    raw = RegValue.Validate(data[2], ValueStyle.Integer) ? data[2] : "0";
                    // Field 2 is the fix mode (1 none, 2 for 2D, 3 for 3D) and is stored as sent;
                    // the selection-mode letter in field 1 is not read.
                    gpsInfo.FixMode = int.Parse(raw);

                    // PRN for satellites in solution
                    gpsInfo.SatsPrnInSolution.Clear();
                    // Twelve PRN slots follow the mode; empty slots are skipped.
                    for (int i = 0; i < 12; i++)
                    {
                        // Fields 3 to 14 hold the PRNs, and blank slots are unused channels, so
                        // the list ends up holding only the satellites actually used.
                        if (!string.IsNullOrEmpty(data[i + 3]))
                        {
                            // Padding gives "07" for 7, the same form ParseGSV stores in
                            // SATELLITE, so both lists use identical PRN text.
                            gpsInfo.SatsPrnInSolution.Add(data[i + 3].PadLeft(2, '0'));
                        }
                    }

                    // PDOP
                    raw = RegValue.Validate(data[15], ValueStyle.Float) ? data[15] : "0";
                    gpsInfo.PDOP = double.Parse(raw, CultureInfo.InvariantCulture);

                    // HDOP
                    raw = RegValue.Validate(data[16], ValueStyle.Float) ? data[16] : "0";
                    gpsInfo.HDOP = double.Parse(raw, CultureInfo.InvariantCulture);

                    // VDOP
                    raw = RegValue.Validate(data[17], ValueStyle.Float) ? data[17] : "0";
                    // Blank DOP fields become 0, and the PDOP > 0 test below treats that as no
                    // estimate.
                    gpsInfo.VDOP = double.Parse(raw, CultureInfo.InvariantCulture);

                    // The three-times-PDOP estimate is applied only while the horizontal accuracy
                    // still equals exactly 99.9.
                    if (gpsInfo.PDOP > 0 && gpsInfo.HorEstimateAccuracy == 99.9)
                    {
                        // E.g. PDOP 1.8 gives an estimate of 5.4.
                        gpsInfo.EstimateAccuracy = gpsInfo.PDOP * 3;
                    }
                }
            }
        }
        #endregion

        #region Parse GPGSV
        /// <summary>
        /// Static, so group progress is shared by every caller and every gpsInfo.
        /// </summary>
        protected static int TotalMessages = 0;
        /// <summary>
        /// Because these counters carry over between calls, a later GSV with three fields or fewer
        /// is judged by whatever the previous GSV left in them.
        /// </summary>
        protected static int CurrentMessage = 0;

        /// <summary>
        /// 解析GPGSV语句.
        /// GSV语句必须是完整的一组(如果一条语句丢失,将不能正确解析),
        /// 且不同卫星系统的语句不能交杂解析(GP、GL不同),否则将会造成SatsInfo重置。
        /// </summary>
        /// <param name="sentence">GPGSV语句</param>
        protected static void ParseGSV(string sentence, ref GPSDATAINFO gpsInfo)
        {
            // 先标记未更新完成
            gpsInfo.SatsInfoValid = false;
            // GSV is accepted without an asterisk, unlike the other sentences; SatsInfoValid has
            // already been cleared above, even when this prefix check fails.
            if (sentence.StartsWith("$GPGSV"))
            {
                int stump = sentence.IndexOf('*');
                string datastr = sentence;

                // Without an asterisk the whole sentence is split, so the last field keeps any
                // trailing text after it.
                if (stump > 0)
                    datastr = sentence.Substring(0, sentence.IndexOf("*"));

                string[] data = Regex.Split(datastr, ",");

                string raw = string.Empty;
                // With three fields or fewer the counters keep their earlier values.
                if (data.Length > 3)
                {
                    // total messages
                    raw = RegValue.Validate(data[1], ValueStyle.Integer) ? data[1] : "0";
                    // A blank or invalid count becomes 0, which the check below rejects.
                    TotalMessages = int.Parse(raw);

                    // current message
                    raw = RegValue.Validate(data[2], ValueStyle.Integer) ? data[2] : "0";
                    CurrentMessage = int.Parse(raw);

                    // total number of satellites in view
                    raw = RegValue.Validate(data[3], ValueStyle.Integer) ? data[3] : "0";
                    // The in-view total is repeated in every message of a group, and the last
                    // message uses it to work out how many entries it carries.
                    gpsInfo.SatsNumInView = int.Parse(raw);
                }

                // record error
                if (TotalMessages < CurrentMessage || TotalMessages < 1)
                    return;

                // sats remained
                if (CurrentMessage == 1)
                {
                    // 清空，准备开始下一轮更新
                    lock (SyncLock)
                    {
                        // Clearing happens only on message 1, so messages 2 onward append to the
                        // entries that message 1 started.
                        gpsInfo.SatsInfo.Clear();
                        gpsInfo.SatsInfoValid = false;
                    }
                }

                int len = 0;
                // Every message but the last carries four satellites; the last carries whatever
                // remains, e.g. 10 in view over 3 messages leaves 2.
                if (CurrentMessage != TotalMessages)
                {
                    len = 4;
                }
                else
                {
                    // When the in-view count is a multiple of four, e.g. 12 over 3 messages, the
                    // last message also gets 12 - 8 = 4.
                    len = gpsInfo.SatsNumInView - 4 * (CurrentMessage - 1);
                }

                // Filling takes the same lock as the clear, so the two never interleave when
                // threads parse at the same time.
                lock (SyncLock)
                {
                    // Each satellite takes four fields in the order PRN, elevation, azimuth, SNR,
                    // and entry i starts at index 4 + 4i; the third satellite starts at index 12.
                    for (int i = 0; i < len; i++)
                    {
                        // satellite prn
                        raw = RegValue.Validate(data[i * 4 + 4], ValueStyle.Integer) ? data[i * 4 + 4] : "0";
                        string prn = raw.PadLeft(2, '0');

                        // elevation
                        raw = RegValue.Validate(data[i * 4 + 5], ValueStyle.Integer) ? data[i * 4 + 5] : "0";
                        int elev = int.Parse(raw);

                        // azimuth
                        raw = RegValue.Validate(data[i * 4 + 6], ValueStyle.Integer) ? data[i * 4 + 6] : "0";
                        int azimu = int.Parse(raw);

                        // snr
                        raw = RegValue.Validate(data[i * 4 + 7], ValueStyle.Float) ? data[i * 4 + 7] : "0";
                        // A blank SNR, which receivers send for a satellite they are not tracking,
                        // is stored as 0.
                        double snr = double.Parse(raw, CultureInfo.InvariantCulture);
                        if (!string.IsNullOrEmpty(prn))
                        {
                            gpsInfo.SatsInfo.Add(new SATELLITE(prn, elev, azimu, snr));
                        }
                    }

                }

                // 标记为更新完成
                if (CurrentMessage == TotalMessages)
                {
                    // Only the last message of a group marks the list complete.
                    gpsInfo.SatsInfoValid = true;
                }
            }
        }
        #endregion

        #region Parse GPGLL
        /// <summary>
        /// 解析GPGLL语句
        /// </summary>
        /// <param name="sentence">GPGLL语句</param>
        protected static void ParseGLL(string sentence, ref GPSDATAINFO gpsInfo)
        {
            // GLL carries position first and time after it, the reverse of GGA; the status and
            // mode fields after index 5 are not read.
            if (sentence.StartsWith("$GPGLL") && sentence.IndexOf("*") > 0)
            {
                string datastr = sentence.Substring(0, sentence.IndexOf("*"));
                string[] data = Regex.Split(datastr, ",");
                // Six fields are needed because index 5 is read.
                if (data.Length > 5)
                {
                    string raw = string.Empty;

                    // latitude
                    raw = RegValue.Validate(data[1], ValueStyle.Float) ? data[1] : "0";
                    gpsInfo.Latitude = UnitConverter.DmmToDegree(double.Parse(raw, CultureInfo.InvariantCulture)) * (data[2] == "S" ? -1 : 1);

                    // longitude
                    raw = RegValue.Validate(data[3], ValueStyle.Float) ? data[3] : "0";
                    gpsInfo.Longitude = UnitConverter.DmmToDegree(double.Parse(raw, CultureInfo.InvariantCulture)) * (data[4] == "W" ? -1 : 1);

                    // UTC time
                    raw = RegValue.Validate(data[5], ValueStyle.Float) ? data[5] : "000000";
                    // Time uses the same hhmmss.ss split as GGA and writes only the time string,
                    // leaving UtcDateTime as it was.
                    int hour = int.Parse(raw.Substring(0, 2));
                    int minute = int.Parse(raw.Substring(2, 2));
                    double seconds = double.Parse(raw.Substring(4, raw.Length - 4), CultureInfo.InvariantCulture);
                    gpsInfo.UtcTimeString = string.Format("{0}:{1:00}:{2:00.000}", hour, minute, seconds);
                }
            }
        }
        #endregion

        #region Parse GPRMC
        /// <summary>
        /// 解析GPRMC语句
        /// </summary>
        /// <param name="sentence">GPRMC语句</param>
        protected static void ParseRMC(string sentence, ref GPSDATAINFO gpsInfo)
        {
            if (sentence.StartsWith("$GPRMC") && sentence.IndexOf("*") > 0)
            {
                string datastr = sentence.Substring(0, sentence.IndexOf("*"));
                string[] data = Regex.Split(datastr, ",");
                // Ten fields are needed because the date at index 9 is read.
                if (data.Length > 9)
                {
                    string raw = string.Empty;

                    // latitude
                    raw = RegValue.Validate(data[3], ValueStyle.Float) ? data[3] : "0";
                    // Position fields follow time and status, at indices 3 to 6.
                    gpsInfo.Latitude = UnitConverter.DmmToDegree(double.Parse(raw, CultureInfo.InvariantCulture)) * (data[4] == "S" ? -1 : 1);

                    // longitude
                    raw = RegValue.Validate(data[5], ValueStyle.Float) ? data[5] : "0";
                    gpsInfo.Longitude = UnitConverter.DmmToDegree(double.Parse(raw, CultureInfo.InvariantCulture)) * (data[6] == "W" ? -1 : 1);

                    // speed in knot, kept in km/h as VTG does
                    raw = RegValue.Validate(data[7], ValueStyle.Float) ? data[7] : "0";
                    // One knot is 1.852 km/h, so 10 knots is stored as 18.52.
                    gpsInfo.Speed = double.Parse(raw, CultureInfo.InvariantCulture) * 1.852;

                    // course in degree
                    raw = RegValue.Validate(data[8], ValueStyle.Float) ? data[8] : "0";
                    gpsInfo.Course = double.Parse(raw, CultureInfo.InvariantCulture);

                    // UTC time and date (ddmmyy)
                    raw = RegValue.Validate(data[1], ValueStyle.Float) ? data[1] : "000000";
                    // Time is parsed here but only combined with the date inside the try, so a bad
                    // date clears the time string as well.
                    int hour = int.Parse(raw.Substring(0, 2));
                    int minute = int.Parse(raw.Substring(2, 2));
                    double seconds = double.Parse(raw.Substring(4, raw.Length - 4), CultureInfo.InvariantCulture);
                    // The date must be exactly six digits, ddmmyy; anything else falls back to
                    // "000000".
                    raw = RegValue.Validate(data[9], ValueStyle.UnsignedInteger) && data[9].Length == 6 ? data[9] : "000000";
                    int day = int.Parse(raw.Substring(0, 2));
                    int month = int.Parse(raw.Substring(2, 2));
                    // Two-digit years are placed in the range 2000 to 2099.
                    int year = 2000 + int.Parse(raw.Substring(4, 2));

                    // A zero day or month from the fallback makes DateTime throw, which sends all
                    // three time fields to their empty values together.
                    try
                    {
                        // Seconds are truncated for DateTime, so 19.5 becomes 19; the fraction
                        // survives only in the two strings.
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
            }
        }
        #endregion

        #region Parse GPZDA
        /// <summary>
        /// 解析GPZDA语句,用于更新系统授时
        /// </summary>
        /// <param name="sentence">GPZDA语句</param>
        protected static void ParseZDA(string sentence, ref GPSDATAINFO gpsInfo)
        {
            // ZDA carries time, day, month and a four-digit year; the local-zone fields after
            // index 4 are not read.
            if (sentence.StartsWith("$GPZDA") && sentence.IndexOf("*") > 0)
            {
                string datastr = sentence.Substring(0, sentence.IndexOf("*"));
                string[] data = Regex.Split(datastr, ",");

                // Five fields are needed because index 4 is read.
                if (data.Length > 4)
                {
                    string raw = string.Empty;

                    // day
                    raw = RegValue.Validate(data[2], ValueStyle.Integer) ? data[2] : "0";
                    int day = int.Parse(raw);

                    // month
                    raw = RegValue.Validate(data[3], ValueStyle.Integer) ? data[3] : "0";
                    int month = int.Parse(raw);

                    // year
                    raw = RegValue.Validate(data[4], ValueStyle.Integer) ? data[4] : "0";
                    // Blank date fields default to 0, which DateTime rejects below, and the catch
                    // then clears all three time fields.
                    int year = int.Parse(raw);

                    // UTC time
                    raw = RegValue.Validate(data[1], ValueStyle.Float) ? data[1] : "000000";
                    int hour, minute;
                    double seconds;
                    hour = int.Parse(raw.Substring(0, 2));
                    minute = int.Parse(raw.Substring(2, 2));
                    seconds = double.Parse(raw.Substring(4, raw.Length - 4), CultureInfo.InvariantCulture);

                    try
                    {
                        // The year is used as sent, with no century added as RMC does.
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
            }
        }
        #endregion

        #region Parse GPGST
        /// <summary>
        /// 解析GPGST语句
        /// </summary>
        /// <param name="sentence">GPGST语句</param>
        protected static void ParseGST(string sentence, ref GPSDATAINFO gpsInfo)
        {
            if (sentence.StartsWith("$GPGST") && sentence.IndexOf("*") > 0)
            {
                string datastr = sentence.Substring(0, sentence.IndexOf("*"));
                string[] data = Regex.Split(datastr, ",");
                // Nine fields are needed because index 8 is read; the time, RMS and error-ellipse
                // fields at indices 1 to 5 are not used.
                if (data.Length > 8)
                {
                    string raw = string.Empty;

                    // latitude error deviation
                    raw = RegValue.Validate(data[6], ValueStyle.Float) ? data[6] : "99.9";
                    // An invalid field defaults to 99.9, which fails the under-70 test below.
                    double latEde = double.Parse(raw, CultureInfo.InvariantCulture);

                    // logitude error deviation
                    raw = RegValue.Validate(data[7], ValueStyle.Float) ? data[7] : "99.9";
                    double lonEde = double.Parse(raw, CultureInfo.InvariantCulture);

                    // ellipsoid vertical error deviation
                    raw = RegValue.Validate(data[8], ValueStyle.Float) ? data[8] : "99.9";
                    double verEde = double.Parse(raw, CultureInfo.InvariantCulture);

                    // Deviations must both be within (0, 70); otherwise all three accuracy values
                    // fall back to 99.
                    if (latEde > 0 && latEde < 70 && lonEde > 0 && lonEde < 70)
                    {
                        // Horizontal error is the root sum of squares of latitude and longitude
                        // deviations.
                        gpsInfo.HorEstimateAccuracy = Math.Sqrt(Math.Pow(latEde, 2) + Math.Pow(lonEde, 2));
                        // Vertical error is taken as sent, with no range check of its own.
                        gpsInfo.VerEstimateAccuracy = verEde;
                        // E.g. latitude 3 and longitude 4 give a horizontal value of 5, and a
                        // vertical value of 12 then gives a total of 13.
                        gpsInfo.EstimateAccuracy = Math.Sqrt(Math.Pow(gpsInfo.HorEstimateAccuracy, 2) + Math.Pow(gpsInfo.VerEstimateAccuracy, 2));
                    }
                    else
                    {
                        // The fallback sets 99, not the 99.9 that ParseGSA tests for, so the
                        // PDOP-based estimate in ParseGSA does not replace these values.
                        gpsInfo.HorEstimateAccuracy = 99;
                        gpsInfo.VerEstimateAccuracy = 99;
                        gpsInfo.EstimateAccuracy = 99;
                    }
                }
            }
        }
        #endregion

        #region Parse GPVTG
        /// <summary>
        /// Parse Vect True Ground
        /// </summary>
        /// <param name="sentence"></param>
        protected static void ParseVTG(string sentence, ref GPSDATAINFO gpsInfo)
        {
            if (sentence.StartsWith("$GPVTG") && sentence.IndexOf("*") > 0)
            {
                string datastr = sentence.Substring(0, sentence.IndexOf("*"));
                string[] data = Regex.Split(datastr, ",");

                // Eight fields are needed because the km/h speed at index 7 is read.
                if (data.Length > 7)
                {
                    string raw = string.Empty;

                    // course in degree
                    raw = RegValue.Validate(data[1], ValueStyle.Float) ? data[1] : "0";
                    // Field 1 is stored as the course in degrees.
                    gpsInfo.Course = double.Parse(raw, CultureInfo.InvariantCulture);

                    // speed in knot
                    raw = RegValue.Validate(data[3], ValueStyle.Float) ? data[3] : "0";

                    // speed in mh
                    raw = RegValue.Validate(data[5], ValueStyle.Float) ? data[5] : "0";

                    // speed in kmh
                    raw = RegValue.Validate(data[7], ValueStyle.Float) ? data[7] : "0";
                    // Index 7 is stored directly as Speed in km/h, the same unit RMC gets by
                    // converting knots.
                    gpsInfo.Speed = double.Parse(raw, CultureInfo.InvariantCulture);
                }
            }
        }
        #endregion
    }
}
