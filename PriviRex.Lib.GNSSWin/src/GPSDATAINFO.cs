using System;
using System.Collections.Generic;

namespace PriviRex.Lib.GNSSWin
{
    /// <summary>
    /// GPS 机车位置信息。
    /// </summary>
    public class GPSDATAINFO
    {
        private double latitude = 0;                                // 纬度，单位：度，保留 7 位小数
        private double longitude = 0;                               // 经度，单位：度，保留 7 位小数
        private double altitude = 0;                                // 海拔高度，单位：米
        private double altitudeHAE = 0;                             // 高于椭球面的高度，单位：米
        private double altitudeMSL = 0;                             // 高于大地水准面（海平面）的高度，单位：米
        private int satsNumInView = 0;                              // 视野内的卫星数量
        private int satsNumInSolution = 0;                          // 用于位置坐标解算的卫星数量
        private int quality = 0;                                    // 定位质量（0：无效 1：单点定位 2：实时差分 3：修正定位 6：惯性系统估计定位）
        private int fixMode = 0;                                    // 定位模式（2D 或 3D）
        /// <summary>
        /// 99.9 is the value that stands for "not known" for the accuracy and DOP fields; Clear()
        /// restores it.
        /// </summary>
        private double horEstimateAccuracy = 99.9;                  // 水平估计精度因子（Horizon estimate accuracy），单位：米
        private double verEstimateAccuracy = 99.9;                  // 垂直估计精度因子（Vertical estimate accuracy），单位：米
        private double estimateAccuracy = 99.9;                     // 估计精度因子（Estimate accuracy），单位：米
        private bool estimateAccuracyValid = false;                 // 估计精度因子是否有效

        private double pdop = 99.9;                                 // 位置精度衰减因子（Position dilution of precision）
        private double hdop = 99.9;                                 // 水平精度衰减因子（Horizontal dilution of precision）
        private double vdop = 99.9;                                 // 垂直精度衰减因子（Vertical dilution of precision）

        private DateTime utcDateTime = new DateTime();              // UTC 日期和时间，精确到毫秒
        private string utcDateTimeString = String.Empty;            // UTC 日期和时间，精确到毫秒
        private string utcTimeString = String.Empty;                // UTC 时间，精确到小时

        private double speed = 0;                                   // 机车的速度，海事速度，单位为节，保留两位小数
        private double course = 0;                                  // 机车的方向，单位为度.保留两位小数，正北为0度，正东为90度，正南为180度，正西为270度
        
        private List<string> satsPrnInSolution = new List<string>(12);      // 正在解算的卫星的 PRN 号
        private List<SATELLITE> satsInfo = new List<SATELLITE>(12);         // 视野内的卫星信息
        private bool satsInfoValid = false;                                 // 卫星信息是否有效

        private int dgpsStatus = 0;                                 // DGPS 服务状态：0：无效 1：有效 2：已启用

        /// <summary>
        /// 清除数据记录信息。
        /// </summary>
        public void Clear()
        {
            // Clear() does not reset utcDateTime or estimateAccuracyValid, so both keep their last
            // values.
            this.latitude = 0;
            this.longitude = 0;
            this.altitude = 0;
            this.altitudeHAE = 0;
            this.altitudeMSL = 0;
            this.satsNumInView = 0;
            this.satsNumInSolution = 0;
            this.quality = 0;
            this.fixMode = 0;
            this.horEstimateAccuracy = 99.9;
            this.verEstimateAccuracy = 99.9;
            this.estimateAccuracy = 99.9;
            this.pdop = 99.9;
            this.hdop = 99.9;
            this.vdop = 99.9;
            this.utcDateTimeString = string.Empty;
            this.utcTimeString = string.Empty;
            this.speed = 0;
            this.course = 0;
            // The lists are emptied in place, so a caller holding a reference to them sees them
            // become empty.
            this.satsPrnInSolution.Clear();
            this.satsInfo.Clear();
            this.satsInfoValid = false;
            this.dgpsStatus = 0;
        }

        /// <summary>
        /// 纬度，单位：度，保留 7 位小数
        /// </summary>
        public double Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }
        /// <summary>
        /// 经度，单位：度，保留 7 位小数
        /// </summary>
        public double Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }
        /// <summary>
        /// 海拔高度，单位：米
        /// </summary>
        /// <remarks>
        /// 由于海拔高度还和大地水准面的高度有关，而大地水准面的制定有区域性，所以没有统一的海拔高度的基准。
        /// </remarks>
        public double Altitude
        {
            get { return altitude; }
            set { altitude = value; }
        }
        /// <summary>
        /// 高于椭球面的高度，HAE(Height of Ellipsoid)，单位：米
        /// </summary>
        public double AltitudeHAE
        {
            get { return altitudeHAE; }
            set { altitudeHAE = value; }
        }
        /// <summary>
        /// 高于大地水准面（海平面）的高度，MSL(Mean Sea Level)，单位：米
        /// </summary>
        public double AltitudeMSL
        {
            get { return altitudeMSL; }
            set { altitudeMSL = value; }
        }
        /// <summary>
        /// 视野内的卫星数量
        /// </summary>
        public Int32 SatsNumInView
        {
            get { return satsNumInView; }
            set { satsNumInView = value; }
        }
        /// <summary>
        /// 用于位置坐标解算的卫星数量
        /// </summary>
        public Int32 SatsNumInSolution
        {
            get { return satsNumInSolution; }
            set { satsNumInSolution = value; }
        }
        /// <summary>
        /// 定位质量（0：无效 1：单点定位 2：实时差分 3：修正定位 6：惯性系统估计定位）
        /// </summary>
        public Int32 Quality
        {
            get { return quality; }
            set { quality = value; }
        }
        /// <summary>
        /// 定位模式（2D 或 3D）
        /// </summary>
        /// <remarks>
        ///         定位模式值     |     描    述
        ///          0: None       |     No fix
        ///          1: None       |     No fix
        ///          2: 2D         |     2D mode fix, horizontal
        ///          3: 3D         |     3D mode fix, vertical components
        /// </remarks>
        public Int32 FixMode
        {
            get { return fixMode; }
            set { fixMode = value; }
        }
        /// <summary>
        /// 水平估计精度因子（Horizon estimate accuracy），单位：米
        /// </summary>
        /// <remarks>
        /// 该属性代表了解算的位置误差对水平定位坐标的影响，其值越小，水平定位的精度越好。
        /// </remarks>
        public double HorEstimateAccuracy
        {
            get { return horEstimateAccuracy; }
            set { horEstimateAccuracy = value; }
        }
        /// <summary>
        /// 垂直估计精度因子（Vertical estimate accuracy），单位：米
        /// </summary>
        /// <remarks>
        /// 该属性代表了解算的位置误差对垂直定位坐标的影响，其值越小，垂直定位的精度越好。
        /// </remarks>
        public double VerEstimateAccuracy
        {
            get { return verEstimateAccuracy; }
            set { verEstimateAccuracy = value; }
        }
        /// <summary>
        /// 估计精度因子（Estimate accuracy），单位：米
        /// </summary>
        public double EstimateAccuracy
        {
            get { return estimateAccuracy; }
            set 
            {
                estimateAccuracy = value;
                // Values that are zero or below, or above 99.9, are stored as 99.9, the "not
                // known" value.
                if (estimateAccuracy <= 0 || estimateAccuracy > 99.9)
                    estimateAccuracy = 99.9;
            }
        }
        /// <summary>
        /// 位置精度衰减因子（Position dilution of precision），值越大，越不准确。
        /// </summary>
        public double PDOP
        {
            get { return pdop; }
            set { pdop = value; }
        }

        /// <summary>
        /// 水平精度衰减因子（Horizontal dilution of precision），值越大，越不准确。
        /// </summary>
        public double HDOP
        {
            get { return hdop; }
            set { hdop = value; }
        }
        /// <summary>
        /// 垂直精度衰减因子（Vertical dilution of precision），值越大，越不准确。
        /// </summary>
        public double VDOP
        {
            get { return vdop; }
            set { vdop = value; }
        }

        /// <summary>
        /// UTC 日期和时间，精确到毫秒
        /// </summary>
        public DateTime UtcDateTime
        {
            get { return utcDateTime; }
            set { utcDateTime = value; }
        }

        /// <summary>
        /// UTC 日期和时间，精确到毫秒
        /// </summary>
        public string UtcDateTimeString
        {
            get { return utcDateTimeString; }
            set { utcDateTimeString = value; }
        }
        /// <summary>
        /// UTC 时间，精确到小时
        /// </summary>
        public string UtcTimeString
        {
            get { return utcTimeString; }
            set { utcTimeString = value; }
        }
        /// <summary>
        /// 机车的速度，海事速度，单位为节。
        /// </summary>
        /// <remarks>
        /// 机车的速度，海事速度，单位为节，保留两位小数。如果单位为Km/h，将其值乘以 1.852 即可。
        /// </remarks>
        public double Speed
        {
            get { return speed; }
            set { speed = value; }
        }
        /// <summary>
        /// 机车的方向，单位为度
        /// </summary>
        /// <remarks>
        /// 机车的方向。正北为0度，正东为90度，正南为180度，正西为270度。
        /// </remarks>
        public double Course
        {
            get { return course; }
            set { course = value; }
        }
        /// <summary>
        /// 正在解算的卫星的 PRN 号
        /// </summary>
        public List<string> SatsPrnInSolution
        {
            get { return satsPrnInSolution; }
            set { satsPrnInSolution = value; }
        }
        /// <summary>
        /// 视野内卫星的信息列表
        /// </summary>
        /// <remarks>
        /// 因为该列表会引发 GPS 变化事件，为了防止误用，设置之前先对这些数据进行复制，设置的时候，该属性的值应为这些缓存的数据副本。
        /// </remarks>
        public List<SATELLITE> SatsInfo
        {
            get { return satsInfo; }
            // The given list is stored by reference with no copy, so the caller must pass its own
            // copy.
            set { satsInfo = value; }
        }
        /// <summary>
        /// 估计精度因子是否有效
        /// </summary>
        public bool EstimateAccuracyValid
        {
            get { return estimateAccuracyValid; }
            set { estimateAccuracyValid = value; }
        }
        /// <summary>
        /// 卫星信息是否有效
        /// </summary>
        public bool SatsInfoValid
        {
            get { return satsInfoValid; }
            set { satsInfoValid = value; }
        }
        /// <summary>
        /// DGPS 服务状态
        /// </summary>
        /// <remarks>
        /// 0：无效；1：有效；2：已启用
        /// </remarks>
        public int DgpsStatus
        {
            get { return dgpsStatus; }
            set { dgpsStatus = value; }
        }
    }
}
