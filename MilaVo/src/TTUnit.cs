/*
 * Helpers for scaling distance and area values and for converting between decimal degrees and
 * degree-minute-second text. DMSToDecimal takes either separate parts or a string using °, ′ and
 * ″; DecimalToDms formats a double back into that text.
 */
using System;
using System.Text.RegularExpressions;

namespace MilaVo
{
    public class TTUnit
    {
  
        #region 单位转换
        public TTUnit()
        {
            
        }
        /// <summary>
        /// Only the target "千米" changes the value, dividing by 1000 (2500 → 2.5); any other string,
        /// null included, returns dv unchanged.
        /// </summary>
        public double TransDist(double dv, string targetUnit)
        {
            switch (targetUnit)
            {
                case "千米": dv = dv / 1000; break;

            }
            return dv;
        }
        public static double TransArea(double dv, string targetUnit)
        {
            switch (targetUnit)
            {
                case "平方千米": dv = dv / 1000000; break;
                case "亩": dv = dv * 3 / 2000; break;
                case "公顷": dv = dv / 10000; break;

            }
            return dv;
        }
        #endregion
        /// <summary>
        /// 将度分秒格式转换为以度为单位的双精度值
        /// </summary>
        /// <param name="d">度</param>
        /// <param name="m">分</param>
        /// <param name="s">秒</param>
        /// <param name="isPositive">符号(负值置true)</param>
        /// <returns></returns>
        public static double DMSToDecimal(uint d, uint m, double s, bool isPositive)
        {
            // For example d=30, m=15, s=36 gives 30 + 0.25 + 0.01 = 30.26, and a true flag turns
            // it into -30.26.
            double dms = d + m / 60.0 + s / 3600.0;
            if (isPositive) dms *= -1;
            return dms;
        }
        /// <summary>
        /// 将度分秒格式转换为以度为单位的双精度值
        /// </summary>
        /// <param name="dd">度分秒格式 aaa°bb′cc.ddd″；前3位表示度，第4-5位表示分，6-12表示秒；度分秒的结合符分别为：°，′和″。</param>
        /// <returns></returns>
        public static double DMSToDecimal(String dd)
        {
            double dd_input = 0;

            // Text not matching this pattern returns 0.
            if (Regex.IsMatch(dd, @"^-?\d{1,3}°[0-5]?\d?′[0-5]?\d?(\.\d+)?″$"))
            {
                // A matched string ends with ″, so the split yields four parts with an empty last
                // one.
                String[] dms = dd.Split(new Char[] { '°', '′', '″' });
                if (dms.Length >= 3)
                {
                    String d = dms[0];
                    String m = dms[1];
                    String s = dms[2];
                    double fraction = Double.Parse(m) / 60.0 + Double.Parse(s) / 3600;
                    // The sign is applied to the fraction as well: "-12°30′0″" gives -12.5, and
                    // "-0°30′0″" still gives -0.5 because the test is on the text.
                    dd_input = d.StartsWith("-") ? Double.Parse(d) - fraction : Double.Parse(d) + fraction;
                }
            }
            return dd_input;
        }
        /// <summary>
        /// 将十进制小数转换成度分秒字符串，1位小数
        /// </summary>
        /// <param name="dd"></param>
        /// <returns></returns>
        public static String DecimalToDms(double dd)
        {
            return DecimalToDms(dd, "0.0");
        }
        /// <summary>
        /// 将十进制小数转换成度分秒字符串，可指定小数位数
        /// </summary>
        /// <param name="dd"></param>
        /// <param name="places">小数位数</param>
        /// <returns></returns>
        public static String DecimalToDms(double dd, String places)
        {
            // Casting truncates toward zero and the fraction uses Math.Abs, so -12.5 gives d=-12,
            // m=30, s=0.
            int d = (int)dd;
            int m = (int)(Math.Abs(dd - d) * 60);
            double s = (Math.Abs(dd - d) * 60 - m) * 60;
            // Seconds that print as 60 carry into the minutes, and 60 minutes into the degrees.
            if (double.Parse(s.ToString(places)) >= 60)
            {
                s = 0;
                m++;
                // E.g. 10.99999 prints its seconds as "60.0" and becomes 11°0′0.0″; negative
                // degrees step away from zero.
                if (m == 60) { m = 0; d += dd < 0 ? -1 : 1; }
            }
            // An int d of 0 cannot carry a minus, so -0.5 gets a prefix and prints "-0°30′0.0″".
            return (dd < 0 && d == 0 ? "-" : "") + d + "°" + m + "′" + s.ToString(places) + "″";
        }
        /// <summary>
        /// 将十进制小数转换成度分秒字符串，1位小数
        /// </summary>
        /// <param name="dd"></param>
        /// <param name="d">度</param>
        /// <param name="m">分</param>
        /// <param name="s">秒</param>
        /// <returns></returns>
        public static String DecimalToDms(double dd, out int d, out int m, out double s)
        {
            // No Math.Abs or 60-second carry here, so for negative dd all three parts come out
            // negative or zero.
            d = (int)dd;
            m = (int)((dd - d) * 60);
            s = ((dd - d) * 60 - m) * 60;
            return d + "°" + m + "′" + s.ToString("0.0") + "″";
        }
    }
}
