/*
 * Event data that pairs a position record with a device state. The state comes from a port status
 * flag and, when the port is working, from the record's fix quality.
 */
using System;

namespace PriviRex.Lib.GNSSWin
{
    /// <summary>
    /// GPSDeviceState 对象更新状态缓存属性信息的事件。
    /// </summary>
    public class GPSStateEventArgs : System.EventArgs
    {
        private GPSDEVICESTATE gpsDeviceState;      // GPS 终端设备的工作状态信息
        private GPSDATAINFO gpsDeviceInfo;          // GPS 机车位置信息

        /// <summary>
        /// GPS 终端设备的工作状态信息。
        /// </summary>
        public GPSDEVICESTATE GpsDeviceState
        {
            get { return gpsDeviceState; }
        }
        /// <summary>
        /// GPS 机车位置信息。
        /// </summary>
        public GPSDATAINFO GpsDeviceInfo
        {
            get { return gpsDeviceInfo; }
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="portFlag">端口状态标识。</param>
        /// <param name="info">GPS 终端设备的机车位置信息</param>
        /// <remarks>
        /// <para>
        /// portFlag的值为0时，表示端口已打开；小于0时，表示端口出现异常，无法操作；
        /// 大于0时，表示端口处于正常工作状态，并将GPS的工作状态标识为：搜星、单点定
        /// 位或实时差分。
        /// </para>
        /// <para>
        /// GPS的工作状态由第二个参数info的Quality值决定。
        /// </para>
        /// </remarks>
        public GPSStateEventArgs(Int32 portFlag, GPSDATAINFO info)
        {
            // The record is stored as passed, so a handler sees any later changes made to the same
            // object.
            gpsDeviceInfo = info;

            // A negative flag means Closed and zero means Opened, whatever info holds. So info is
            // only read, and must be non-null, when the flag is positive.
            if (portFlag < 0)
            {
                gpsDeviceState = GPSDEVICESTATE.Closed;
            }
            else if (portFlag == 0)
            {
                gpsDeviceState = GPSDEVICESTATE.Opened;
            }
            else
            {
                // Quality 0 maps to Searching, 1 to Single and 2 to DGPS. Any other value, such as
                // 3 or 6, yields Exception.
                switch (info.Quality)
                {
                    case 0:
                        gpsDeviceState = GPSDEVICESTATE.Searching;
                        break;
                    case 1:
                        gpsDeviceState = GPSDEVICESTATE.Single;
                        break;
                    case 2:
                        gpsDeviceState = GPSDEVICESTATE.DGPS;
                        break;
                    default:
                        gpsDeviceState = GPSDEVICESTATE.Exception;
                        break;
                }
            }
        }
    }
}
