/*
 * Checks whether a string matches a fixed format: plain or signed integers, decimals,
 * degree-minute-second latitude, longitude and azimuth, or dotted IPv4 addresses. Validate picks
 * the regular expressions by ValueStyle. It returns false for null or empty input before looking
 * at the style.
 */
using System;
using System.Text.RegularExpressions;

namespace PriviRex.Lib.GNSSWin
{
    /// <summary>
    /// 正则表达式验证工具。
    /// </summary>
    /// <remarks>
    /// 静态类。
    /// </remarks>
    internal static class RegValue
    {
        private static readonly string PattnUInt = "^\\d+$"; // 纯整数值
        private static readonly string PattnInt = "^-?\\d+$"; // 整数值
        private static readonly string PattnFloat = "^-?\\d+(\\.\\d+)?$"; // 浮点数值
        /// <summary>
        /// Lat1 covers 0 to 89 degrees with minutes and seconds up to 59, e.g. -39°54'27.5". Lat2
        /// adds exactly 90 with zero minutes and seconds, so 90°30'0" fails.
        /// </summary>
        private static readonly string PattnLat1 = "^-?[0-8]?[0-9]°[0-5]?\\d'[0-5]?\\d(\\.\\d+)?\"$"; // 纬度模式1
        private static readonly string PattnLat2 = "^-?90°0{1,2}'0{1,2}(\\.0+)?\"$"; // 纬度模式2
        /// <summary>
        /// Lon1 allows one- or two-digit degrees, or three digits from 000 to 179. Lon2 allows
        /// exactly 180 with zero minutes and seconds. So 179°59'59" passes and 185°0'0" fails.
        /// </summary>
        private static readonly string PattnLon1 = "^-?([01][0-7]\\d|\\d{1,2})°[0-5]?\\d'[0-5]?\\d(\\.\\d+)?\"$"; // 经度模式1
        private static readonly string PattnLon2 = "^-?180°0{1,2}'0{1,2}(\\.0+)?\"$"; // 经度模式2
        /// <summary>
        /// Azimuth1 takes 000 to 299 or one or two digits, Azimuth2 takes 300 to 359, and Azimuth3
        /// takes exactly 360. So 359°59'59" passes and 361°0'0" fails.
        /// </summary>
        private static readonly string PattnAzimuth1 = "^-?([0-2][0-9]\\d|\\d{1,2})°[0-5]?\\d'[0-5]?\\d(\\.\\d+)?\"$"; // 方位角模式1
        private static readonly string PattnAzimuth2 = "^-?([3][0-5]\\d|\\d{1,2})°[0-5]?\\d'[0-5]?\\d(\\.\\d+)?\"$"; // 方位角模式2
        private static readonly string PattnAzimuth3 = "^-?360°0{1,2}'0{1,2}(\\.0+)?\"$"; // 方位角模式3
        private static readonly string PattnIP = "^((2[0-4]\\d|25[0-5]|[01]?\\d\\d?)\\.){3}(2[0-4]\\d|25[0-5]|[01]?\\d\\d?)$"; // IP地址

        /// <summary>
        /// 验证某个字符串是否满足指定的格式。
        /// </summary>
        /// <param name="valueStr">字符串</param>
        /// <param name="style">样式模式</param>
        /// <returns>Boolean</returns>
        public static bool Validate(string valueStr, ValueStyle style)
        {
            if(string.IsNullOrEmpty(valueStr))
            {
                return false;
            }
            else
            {
                bool isValid = false;
                // A style value with no case leaves isValid false.
                switch (style)
                {
                    // None accepts any non-empty string without testing a pattern.
                    case ValueStyle.None:
                        isValid = true;
                        break;
                    case ValueStyle.UnsignedInteger:
                        {
                            isValid = Regex.IsMatch(valueStr, PattnUInt);
                        }
                        break ;
                    case ValueStyle.Integer:
                        {
                            isValid = Regex.IsMatch(valueStr, PattnInt);
                        }
                        break ;
                    case ValueStyle.Float:
                        {
                            // The float pattern needs digits before any point and allows no
                            // exponent. So -3.14 and 42 pass, while .5 and 1e5 fail.
                            isValid = Regex.IsMatch(valueStr, PattnFloat);
                        }
                        break ;
                    case ValueStyle.Latitude:
                        {
                            isValid = Regex.IsMatch(valueStr, PattnLat1);
                            isValid = isValid || Regex.IsMatch(valueStr, PattnLat2);
                        }
                        break;
                    case ValueStyle.Longitude:
                        {
                            isValid = Regex.IsMatch(valueStr, PattnLon1);
                            isValid = isValid || Regex.IsMatch(valueStr, PattnLon2);
                        }
                        break ;
                    case ValueStyle.Azimuth:
                        {
                            isValid = Regex.IsMatch(valueStr, PattnAzimuth1);
                            isValid = isValid || Regex.IsMatch(valueStr, PattnAzimuth2);
                            isValid = isValid || Regex.IsMatch(valueStr, PattnAzimuth3);
                        }
                        break;
                    case ValueStyle.IPAddress:
                        {
                            isValid = Regex.IsMatch(valueStr, PattnIP);
                        }
                        break;
                }

                return isValid;
            }
        }
    }
}
