/*
 * Converts angles between decimal degrees, radians, NMEA ddmm.mmmm values and degree-minute-second
 * text of the form 22°22'22.22". Each DMS writer builds its text from a degree part, two-digit
 * minutes and seconds formatted by FormatNumeric, and several of them split a number by finding
 * the '.' in its string form. DmsToRadian and RoundDms accept text only if RegValue.Validate
 * passes with the Azimuth style, and otherwise give zero. DmmToDegree is what the NMEA parser uses
 * to turn coordinates into decimal degrees.
 */
#region Using Directives

using System;
using System.Globalization;

#endregion

namespace PriviRex.Lib.GNSSWin
{
    /// <summary>
    /// Holds no state, so each result depends only on the arguments passed.
    /// </summary>
    internal static class UnitConverter
    {
        /// <summary>
        /// 度转换为弧度
        /// </summary>
        /// <param name="degree">度</param>
        /// <returns>弧度</returns>
        public static double DegreeToRadian(double degree)
        {
            // E.g. 180 gives π and 90 gives π/2.
            double radian = (degree * Math.PI) / 180;
            return radian;
        }

        /// <summary>
        /// 弧度转换为度
        /// </summary>
        /// <param name="radian">弧度</param>
        /// <returns>度</returns>
        public static double RadianToDegree(double radian)
        {
            // Inverse of DegreeToRadian, so π gives 180.
            double degree = radian * 180 / Math.PI;
            return degree;
        }

        /// <summary>
        /// Builds a pattern with the given minimum integer digits and exact decimals: (3.5, 2, 2)
        /// gives "03.50".
        /// </summary>
        public static string FormatNumeric(double numeric, int integerDigit, int decimalDigit)
        {
            // The leading "0" is the one mandatory integer digit, so an integerDigit of 0 or 1
            // both give at least one digit.
            string format = "{0:0";
            if (integerDigit > 1)
            {
                for (int i = 0; i < integerDigit - 1; i++)
                {
                    format += "0";
                }
            }

            // With no decimals the value is rounded to a whole number and no point is written,
            // e.g. (59.6, 2, 0) gives "60".
            if (decimalDigit > 0)
            {
                format += ".";
                for (int i = 0; i < decimalDigit; i++)
                {
                    format += "0";
                }
            }
            format += "}";

            return string.Format(format, numeric);
        }

        /// <summary>
        /// 格式化度为度分秒（°′″）
        /// </summary>
        /// <param name="degree">度</param>
        /// <param name="secondDigit">秒的小数位数</param>
        public static string DegreeToDms(double degree, int secondDigit)
        {
            // Sixteen fixed decimals so the integer degrees can be cut off at the point in the
            // text.
            string dgree = string.Format(CultureInfo.InvariantCulture, "{0:F16}", degree);
            string de = string.Empty;
            string fen = string.Empty;
            string miao = string.Empty;

            string miaoFormat = string.Empty;
            miaoFormat += "{0:F";
            // A negative digit count falls back to six decimals.
            miaoFormat += secondDigit >= 0 ? secondDigit.ToString() : "6";
            miaoFormat += "}";

            if (dgree.IndexOf(".") > 0)
            {
                // The degree text is kept as written, so -0.5 keeps "-0" and becomes -0°30'00.00"
                // without losing its sign.
                de = dgree.Substring(0, dgree.IndexOf("."));

                // Works on magnitudes, so the sign is kept only in the degree text.
                double decMiaoNum = (Math.Abs(degree) - Math.Abs(double.Parse(de))) * 60;
                dgree = string.Format(CultureInfo.InvariantCulture, "{0:F16}", decMiaoNum);
                if (dgree.IndexOf(".") > 0)
                {
                    // Minutes are floored, not rounded, so 29.9999 minutes stays 29 and the
                    // remainder moves into the seconds.
                    fen = string.Format("{0:00}", Math.Floor(decMiaoNum));

                    // The leftover fraction of a minute times 60 gives seconds, e.g. 12.51 degrees
                    // is 30.6 minutes, so 30 minutes and 36 seconds.
                    decMiaoNum = (Math.Abs(decMiaoNum) - Math.Abs(double.Parse(fen))) * 60;
                    // 12.5 degrees gives 12°30'00.00" with two second decimals.
                    miao = FormatNumeric(decMiaoNum, 2, secondDigit);
                    // Seconds that round up to 60 carry into the minutes, and 60 minutes into the
                    // degrees.
                    if (double.Parse(miao) >= 60)
                    {
                        // E.g. 12.9999999 degrees with two decimals gives 59 minutes and seconds
                        // near 59.9996, which round to "60.00" and carry to 13°00'00.00".
                        miao = FormatNumeric(0, 2, secondDigit);
                        fen = string.Format("{0:00}", double.Parse(fen) + 1);
                        if (fen == "60")
                        {
                            fen = "00";
                            // The degree text keeps its minus sign when it is increased, so -12
                            // becomes -13.
                            de = (de.StartsWith("-") ? "-" : "") + (Math.Abs(double.Parse(de)) + 1);
                        }
                    }
                }
                else
                {
                    fen = decMiaoNum.ToString();
                    miao = FormatNumeric(0, 2, secondDigit);
                }
            }
            else
            {
                de = dgree;
                fen = "00";
                miao = FormatNumeric(0, 2, secondDigit);
            }

            return de + "°" + fen + "'" + miao + "\"";
        }

        /// <summary>
        /// 格式化弧度为度分秒（°′″）
        /// </summary>
        /// <param name="radian">弧度</param>
        /// <param name="secondDigit">秒的小数位数</param>
        public static string RadianToDms(double radian, int secondDigit)
        {
            double degree = RadianToDegree(radian);
            return DegreeToDms(degree, secondDigit);
        }

        /// <summary>
        /// 度分秒转换为度
        /// </summary>
        /// <param name="dms">度分秒</param>
        /// <returns>度</returns>
        public static double DmsToDegree(string dms)
        {
            // Goes through radians, so DMS text is parsed in one place only.
            double radian = DmsToRadian(dms);
            return RadianToDegree(radian);
        }

        /// <summary>
        /// 度分秒转换为弧度
        /// </summary>
        /// <param name="dms">度分秒</param>
        /// <returns>弧度</returns>
        public static double DmsToRadian(string dms)
        {
            // Anything failing the Azimuth pattern returns 0.
            if (!string.IsNullOrEmpty(dms) && RegValue.Validate(dms, ValueStyle.Azimuth))
            {
                // Splitting on the three marks leaves an empty item after the seconds mark, e.g.
                // 12°30'45" gives "12", "30", "45", "".
                string[] totalDmsArray = dms.Split('°', '\'', '\"');
                // The sign comes from the degree part only and applies to the whole angle.
                double negative = totalDmsArray[0].IndexOf("-") >= 0 ? -1 : 1;
                double totalMS_sec = 0;
                for (int i = 0; i < totalDmsArray.Length - 1; i++)
                {
                    double dmsItem = Math.Abs(double.Parse(totalDmsArray[i]));
                    // Parts are weighted 3600, 60, 1 seconds; the last split item, after the
                    // seconds mark, is skipped.
                    dmsItem *= Math.Pow(60, 2 - i);

                    // The sum is the total in arc seconds, e.g. 12°30'00" is 43200 + 1800 = 45000,
                    // which comes to about 0.2182 radians.
                    totalMS_sec += dmsItem;
                }

                // Total seconds over 648000 then times pi gives radians.
                return totalMS_sec * negative * Math.PI / (3600 * 180);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 四舍五入22°22'22.22"格式的度分秒
        /// </summary>
        public static string RoundDms(string dms, int secondDigit)
        {
            string de = string.Empty;
            string fen = string.Empty;
            string miao = string.Empty;

            if (!string.IsNullOrEmpty(dms) && RegValue.Validate(dms, ValueStyle.Azimuth))
            {
                // Only the seconds are rounded; the degree text is kept as given and the minutes
                // are rewritten as two digits.
                string[] dmsArray = dms.Split('°', '\'', '\"');
                de = dmsArray[0];
                fen = string.Format("{0:00}", double.Parse(dmsArray[1]));
                // E.g. seconds of 22.26 with one decimal become "22.3".
                miao = FormatNumeric(double.Parse(dmsArray[2]), 2, secondDigit);
            }
            else
            {
                // Text that fails validation gives the same zero text as GetDmsZero.
                de = "0";
                fen = "00";
                miao = FormatNumeric(0, 2, secondDigit);
            }

            return de + "°" + fen + "'" + miao + "\"";
        }

        public static string GetDmsZero(int secondDigit)
        {
            string de = "0";
            string fen = "00";
            // E.g. a secondDigit of 2 gives 0°00'00.00".
            string miao = FormatNumeric(0, 2, secondDigit);
            return de + "°" + fen + "'" + miao + "\"";
        }

        /// <summary>
        /// Reads the input as d.mmss text: 12.3045 becomes 12°30'45".
        /// </summary>
        public static string FormatDms(double dms, int secondDigit)
        {
            string de = string.Empty;
            string fen = string.Empty;
            string miao = string.Empty;

            // The number's own text is used, so trailing zeros are lost: 12.30 reads as "12.3" and
            // gives 30 minutes, not 3.
            string totalDmsString = dms.ToString();
            if (totalDmsString.IndexOf(".") > 0)
            {
                de = totalDmsString.Substring(0, totalDmsString.IndexOf("."));
                string remaining = totalDmsString.Substring(totalDmsString.IndexOf(".") + 1);
                if (remaining.Length > 2)
                {
                    // The first two digits after the point are minutes and the rest are seconds
                    // with an implied point after two digits, e.g. 12.304512 gives 45.12 seconds.
                    fen = remaining.Substring(0, 2);

                    string decMiao = remaining.Substring(2);
                    if (decMiao.Length > 2)
                    {
                        double miaoTemp = double.Parse(decMiao.Substring(0, 2) + "." + decMiao.Substring(2));
                        miao = FormatNumeric(miaoTemp, 2, secondDigit);
                    }
                    else if (decMiao.Length == 1)
                    {
                        // One digit after the minutes is tens of seconds, so 12.304 gives 40
                        // seconds.
                        miao = FormatNumeric(double.Parse(decMiao) * 10, 2, secondDigit);
                    }
                    else
                    {
                        // Exactly two digits are read as whole seconds.
                        miao = FormatNumeric(double.Parse(decMiao), 2, secondDigit);
                    }
                }
                else
                {
                    if (remaining.Length == 1)
                    {
                        // A single digit is tens of minutes, so 12.3 gives 30 minutes.
                        fen = string.Format("{0:00}", double.Parse(remaining) * 10);
                        miao = FormatNumeric(0, 2, secondDigit);
                    }
                    else
                    {
                        fen = string.Format("{0:00}", double.Parse(remaining));
                        miao = FormatNumeric(0, 2, secondDigit);
                    }
                }
            }
            else
            {
                // Text with no point is taken as whole degrees only.
                de = totalDmsString;
                fen = "00";
                miao = FormatNumeric(0, 2, secondDigit);
            }

            return de + "°" + fen + "'" + miao + "\"";
        }

        /// <summary>
        /// 转换度分到度分秒
        /// </summary>
        /// <param name="dmm">DMM格式纬度数据转换位dms</param>
        /// <returns>dms格式纬度数据</returns>
        public static string DmmToDms(double dmm, int secondDigit)
        {
            string de = string.Empty;
            string fen = string.Empty;
            string miao = string.Empty;

            // The digits are split on the absolute value, and the sign is put back in front of the
            // degree text.
            string sign = dmm >= 0 ? string.Empty : "-";
            string dmmStr = string.Format("{0:F12}", Math.Abs(dmm));
            if (dmmStr.IndexOf(".") > 0)
            {
                string de_fen = dmmStr.Substring(0, dmmStr.IndexOf("."));
                // The last two integer digits are minutes and the rest are degrees, e.g. 4807.038
                // gives 48 and 07.
                if (de_fen.Length > 2)
                {
                    de = sign + de_fen.Substring(0, de_fen.Length - 2);
                    fen = string.Format("{0:00}", double.Parse(de_fen.Substring(de_fen.Length - 2)));
                }
                else
                {
                    // Values under 100 have no degree digits and are shown as 0 degrees.
                    de = sign + "0";
                    fen = string.Format("{0:00}", double.Parse(de_fen));
                }

                // The fraction of a minute times 60 gives seconds, so .038 minutes becomes 2.28
                // seconds.
                double decMiao = (double.Parse(dmmStr) - double.Parse(de_fen)) * 60;
                miao = FormatNumeric(decMiao, 2, secondDigit);
            }
            else
            {
                if (dmmStr.Length > 2)
                {
                    de = sign + dmmStr.Substring(0, dmmStr.Length - 2);
                    fen = string.Format("{0:00}", double.Parse(dmmStr.Substring(dmmStr.Length - 2)));
                    miao = FormatNumeric(0, 2, secondDigit);
                }
                else
                {
                    de = sign + dmmStr;
                    fen = string.Format("{0:00}", 0);
                    miao = FormatNumeric(0, 2, secondDigit);
                }
            }

            return de + "°" + fen + "'" + miao + "\"";
        }

        /// <summary>
        /// 转换度分为十进制度
        /// </summary>
        /// <param name="dmm"></param>
        /// <returns></returns>
        public static double DmmToDegree(double dmm)
        {
            double sign = 1;
            double deg = 0, min = 0;

            // The sign is removed first and applied to the whole result, so -4807.038 gives
            // -48.1173.
            if (dmm < 0) sign = -1;
            // Twelve fixed decimals so the integer part can be split as text.
            string dmmStr = string.Format(CultureInfo.InvariantCulture, "{0:F12}", Math.Abs(dmm));

            // F12 with the invariant culture writes a point, so the integer part can be cut at it.
            if (dmmStr.IndexOf(".") > 0)
            {
                string de_fen = dmmStr.Substring(0, dmmStr.IndexOf("."));
                if (de_fen.Length > 2)
                {
                    // E.g. for 4807.038 the integer text is "4807", so degrees are 48 and minutes
                    // are read from index 2 of the full text, "07.038...".
                    deg = double.Parse(de_fen.Substring(0, de_fen.Length - 2));
                    // Minutes keep their fraction: 3015.5 gives 30 + 15.5/60 = 30.2583 degrees.
                    min = double.Parse(dmmStr.Substring(de_fen.Length - 2), CultureInfo.InvariantCulture);
                }
                else
                {
                    // Inputs under 100 are taken as minutes only.
                    deg = 0;
                    min = double.Parse(dmmStr, CultureInfo.InvariantCulture);
                }
            }

            return sign * (deg + min / 60);
        }
    }
}
