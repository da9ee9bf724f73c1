/*
 * Event data holding copies of the satellites in view and of the PRNs used in the fix. Each
 * satellite whose PRN appears in the fix list is flagged InSolution.
 */
using System;

namespace PriviRex.Lib.GNSSWin
{
    /// <summary>
    /// GPSDeviceState 对象更新卫星信息的事件（NMEA GGA 和 GSV）。
    /// </summary>
    public class SatsInfoEventArgs : System.EventArgs
    {
        /// <summary>
        /// 卫星信息数组数组。
        /// </summary>
        private SATELLITE[] satsInfo;
        /// <summary>
        /// 用于位置坐标解算的卫星PRN号。
        /// </summary>
        private string [] satsInSolution;

        /// <summary>
        /// 卫星信息数组数组。
        /// </summary>
        public SATELLITE[] SatsInfo
        {
            get { return satsInfo; }
        }
        /// <summary>
        /// 正在解算的卫星的PRN号。
        /// </summary>
        public string[] SatsInSolution
        {
            get { return satsInSolution; }
        }

        /// <summary>
        /// 构造函数（复杂参数值）。
        /// </summary>
        /// <param name="satsInfo">卫星信息。</param>
        /// <param name="satsInSolution">正在解算的卫星的PRN号。</param>
        public SatsInfoEventArgs(SATELLITE[] satsInfo, string[] satsInSolution)
        {
            //-----------------------------------------
            // 视野内卫星的信息
            //-----------------------------------------
            if (satsInfo != null)
            {
                // Each element goes through the SATELLITE constructor that takes a SATELLITE, so
                // the InSolution flags set below land on this array, not the caller's.
                this.satsInfo = new SATELLITE[satsInfo.Length];
                for (int i = 0; i < satsInfo.Length; i++)
                {
                    this.satsInfo[i] = new SATELLITE(satsInfo[i]);
                }
            }

            //-----------------------------------------
            // 正在进行解算的卫星的PRN号
            //-----------------------------------------
            if (satsInSolution != null)
            {
                this.satsInSolution = new string[satsInSolution.Length];

                // For each PRN, a linear scan flags only the first satellite with the same PRN.
                // For example, PRNs {"05","12"} against satellites {"12","07","05"} flag indices 2
                // and 0 and leave index 1 as constructed.
                for (int i = 0; i < satsInSolution.Length; i++)
                {
                    this.satsInSolution[i] = satsInSolution[i];

                    // With no satellite array, the PRNs are still copied but nothing is flagged. A
                    // null argument leaves its property null.
                    if (this.satsInfo != null)
                    {
                        for (int j = 0; j < this.satsInfo.Length; j++)
                        {
                            if (this.satsInSolution[i] == this.satsInfo[j].PRN)
                            {
                                this.satsInfo[j].InSolution = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
