/*
 * Reads a GPS receiver over a serial port and turns its byte stream into position and satellite
 * data. Open opens the port and starts a background loop that polls received bytes every 300 ms
 * and feeds them to a GPSDataStream buffer. The loop detects the protocol from that buffer and
 * hands complete chunks to GPSParseAdapterObject, which updates the shared GPSDATAINFO in place.
 * Events report raw bytes, state changes and satellite lists. Close clears the flag the loop
 * checks, and the loop then resets everything and raises Closed.
 */
namespace PriviRex.Lib.GNSSWin
{
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Threading;

    /// <summary>
    /// Mutable value type for one satellite's readings, so assigning it copies all five fields.
    /// </summary>
    public struct SATELLITE
    {
        private string prn;
        private int elevation;
        private int azimuth;
        private double snr;
        private bool inSolutin;

        public string PRN
        {
            get { return this.prn; }
            set { this.prn = value; }
        }

        public int Elevation
        {
            get { return this.elevation; }
            set { this.elevation = value; }
        }

        public int Azimuth
        {
            get { return this.azimuth; }
            set { this.azimuth = value; }
        }

        public double SNR
        {
            get { return this.snr; }
            set { this.snr = value; }
        }

        public bool InSolution
        {
            get { return this.inSolutin; }
            set { this.inSolutin = value; }
        }

        public SATELLITE(string prn, int elevation, int azimuth, double snr, bool inSolution)
        {
            this.prn = prn;
            this.elevation = elevation;
            this.azimuth = azimuth;
            this.snr = snr;
            this.inSolutin = inSolution;
        }

        /// <summary>
        /// InSolution defaults to false.
        /// </summary>
        public SATELLITE(string prn, int elevation, int azimuth, double snr)
            : this(prn, elevation, azimuth, snr, false)
        {

        }

        public SATELLITE(SATELLITE sat)
        {
            this.prn = sat.PRN;
            this.elevation = sat.Elevation;
            this.azimuth = sat.Azimuth;
            this.snr = sat.SNR;
            this.inSolutin = sat.InSolution;
        }

        /// <summary>
        /// InSolution is left out of the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, {1}, {2}, {3}", this.prn, this.elevation, this.azimuth, this.snr);
        }
    }

    public enum GPSDEVICESTATE
    {
        Closed = -1,
        Opened = 0,
        Searching = 1,
        Single = 2,
        DGPS = 3,
        Exception = 4
    }

    public enum GpsDataStreamProtocol
    {
        Unknow = -1,
        NMEA0183 = 0,
        SirfBinary = 1,
        UbloxBinary = 2
    }

    public enum GpsManufacturer
    {
        Unknow = -1,
        Trimble = 0,
        BAP = 1,
        Getac = 2,
        PisnTech = 3
    }

    public enum GpsChip
    {
        Unknow = -1,
        Sirf = 0,
        Ublox = 1
    }

    public struct NmeaOutputParams
    {
        public byte GGA;
        public byte GSA;
        public byte GSV;
        public byte GLL;
        public byte RMC;
        public byte VTG;
        public byte ZDA;
        public byte MMS;
    }

    public delegate void GpsStateEventHandler(object sender, GPSStateEventArgs e);
    public delegate void SatsInfoEventHandler(object sender, SatsInfoEventArgs e);
    public delegate void GpsDataStreamEventHandler(object sender, GPSDataStreamEventArgs e);

    public class GPSDeviceObject : IDisposable
    {
        #region class members

        private GpsManufacturer manufacturer = GpsManufacturer.Unknow;

        private string manufacturerInfo = string.Empty;

        private GpsChip chip = GpsChip.Unknow;

        private GPSDEVICESTATE state = GPSDEVICESTATE.Closed;

        private GpsDataStreamProtocol protocol = GpsDataStreamProtocol.Unknow;

        private SerialPort gpsPort;

        private Thread CommWithGpsThread = null;

        /// <summary>
        /// The reading loop runs only while this is true; Close clears it and the loop exits on its
        /// next check.
        /// </summary>
        private bool CommWithGpsTrigger = false;

        private GPSDATAINFO gpsInfo;

        private GPSDataStream gpsStream;

        /// <summary>
        /// Static, so every instance shares one lock around the port read and the buffer append.
        /// </summary>
        private static object SyncHoldObj = new object();

        #endregion

        #region class events

        public event GpsStateEventHandler GpsStateChanged;

        public event SatsInfoEventHandler SatsInfoChanged;

        public event GpsDataStreamEventHandler ReceivedGpsDataStream;

        #endregion

        #region class properties

        public GpsManufacturer Manufacturer
        {
            get { return manufacturer; }
        }
        
        public string ManufacturerInfo
        {
            get { return manufacturerInfo; }
        }

        public GpsChip Chip
        {
            get { return chip; }
        }

        public GPSDEVICESTATE State
        {
            get { return state; }
        }

        public GpsDataStreamProtocol Protocol
        {
            get { return protocol; }
            set { this.protocol = value; }
        }

        public SerialPort GpsPort
        {
            get { return this.gpsPort; }
            set { this.gpsPort = value; }
        }

        public bool Opened
        {
            get { return this.gpsPort.IsOpen; }
        }

        public GPSDATAINFO GpsInfo
        {
            get { return this.gpsInfo; }
        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="portName">端口名</param>
        /// <param name="baudRate">波特率</param>
        public GPSDeviceObject(string portName, int baudRate)
        {
            gpsPort = new SerialPort(portName, baudRate);
            // Bounds how long a Read can block, in milliseconds.
            gpsPort.ReadTimeout = 1200;
            gpsInfo = new GPSDATAINFO();
            gpsStream = new GPSDataStream();

            // Receivers whose info contains "PS236" or "PM35" have their accuracy estimate marked
            // invalid; all others have it marked valid.
            if (manufacturerInfo.IndexOf("PS236") >= 0 || manufacturerInfo.IndexOf("PM35") >= 0)
            {
                this.gpsInfo.EstimateAccuracyValid = false;
            }
            else
            {
                this.gpsInfo.EstimateAccuracyValid = true;
            }
        }

        /// <summary>
        /// Defaults to COM4 at 9600 baud.
        /// </summary>
        public GPSDeviceObject()
            : this("COM4", 9600)
        {
        }

        /// <summary>
        /// Reopens the port if it is already open and starts a new reading thread on each call;
        /// returns false on any exception, without changing State or raising an event.
        /// </summary>
        public bool Open()
        {
            bool bReturn = false;

            try
            {
                if (gpsPort.IsOpen)
                {
                    gpsPort.Close();
                }

                gpsPort.Open();

                CommWithGpsThread = new Thread(CommWithGps);
                // Marked as background so the loop does not keep the process alive.
                CommWithGpsThread.IsBackground = true;
                // Must be set before Start, or the loop sees false on its first pass, exits and
                // raises Closed.
                CommWithGpsTrigger = true;
                CommWithGpsThread.Start();

                bReturn = true;

                state = GPSDEVICESTATE.Opened;
                OnGpsStateChanged(new GPSStateEventArgs((int)GPSDEVICESTATE.Opened, gpsInfo));
            }
            catch
            {
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Waits 100 ms after clearing the flag to give the loop time to stop, then drains pending
        /// bytes and closes the port, ignoring any exception. The loop also raises Closed when it
        /// exits, so listeners can receive Closed more than once.
        /// </summary>
        public void Close()
        {
            if (CommWithGpsTrigger) CommWithGpsTrigger = false;
            System.Threading.Thread.Sleep(100);

            try
            {
                if (gpsPort.IsOpen)
                {
                    if (gpsPort.BytesToRead > 0) gpsPort.ReadExisting();
                    gpsPort.Close();
                }
            }
            catch
            {
            }

            state = GPSDEVICESTATE.Closed;
            OnGpsStateChanged(new GPSStateEventArgs((int)GPSDEVICESTATE.Closed, this.gpsInfo));
        }

        /// <summary>
        /// Close runs first so the loop is told to stop before the port is disposed.
        /// </summary>
        public void Dispose()
        {
            this.Close();
            this.gpsPort.Dispose();
        }

        /// <summary>
        /// Raised from the caller's thread in Open and Close, but from the reading thread in
        /// CommWithGps, so handlers that touch the UI must marshal back themselves.
        /// </summary>
        protected virtual void OnGpsStateChanged(GPSStateEventArgs e)
        {
            if (this.GpsStateChanged != null)
            {
                this.GpsStateChanged(this, e);
            }
        }

        protected virtual void OnSatsInfoChanged(SatsInfoEventArgs e)
        {
            if (this.SatsInfoChanged != null)
            {
                this.SatsInfoChanged(this, e);
            }
        }

        protected virtual void OnReceivedGpsDataStream(GPSDataStreamEventArgs e)
        {
            if (this.ReceivedGpsDataStream != null)
            {
                this.ReceivedGpsDataStream(this, e);
            }
        }

        private void CommWithGps()
        {
            /*
             * 这个线程的作用：
             * 1.接收GPS数据
             * 2.解析获取的GPS数据
             */
            bool bRun = true;
            // Throttles SatsInfoChanged: it counts parsed cycles with valid satellite data and
            // fires when the count exceeds 1. Counts 0 and 1 are incremented, and count 2 fires
            // and resets, so it fires once every third such cycle.
            int iSatsInfoIncTime = 0;

            while (bRun)
            {
                if (CommWithGpsTrigger) // 接收数据
                {
                    if (gpsPort.IsOpen)
                    {
                        try
                        {
                            int iCountRead = 0;
                            // Sized to the bytes pending at this moment; when none are pending the
                            // array is empty, iCountRead stays zero and nothing below runs.
                            byte[] bDataReaded = new byte[this.gpsPort.BytesToRead];

                            lock (SyncHoldObj)
                            {
                                iCountRead = gpsPort.Read(bDataReaded, 0, bDataReaded.Length);
                                gpsStream.AddData(bDataReaded, iCountRead);
                            }

                            if (iCountRead > 0)
                            {
                                // The protocol is detected again from the buffered data after each
                                // read.
                                this.protocol = gpsStream.RetrieveProtocol();

                                OnReceivedGpsDataStream(new GPSDataStreamEventArgs(this.protocol, bDataReaded));

                                // An unrecognised stream clears the parsed info, so earlier fix
                                // data is not reported.
                                if (this.protocol == GpsDataStreamProtocol.Unknow) gpsInfo.Clear();

                                List<byte[]> dataForParse = this.gpsStream.GetData(this.protocol);
                                if (dataForParse != null && dataForParse.Count > 0)
                                {
                                    // Updates gpsInfo in place through ref; the same object is
                                    // passed in every event.
                                    GPSParseAdapterObject.ParseData(dataForParse, this.protocol, ref gpsInfo);

                                    // After every parse the state is reported as Searching; this
                                    // loop never sets Single or DGPS.
                                    state = GPSDEVICESTATE.Searching;
                                    OnGpsStateChanged(new GPSStateEventArgs((int)GPSDEVICESTATE.Searching, gpsInfo));

                                    if (gpsInfo.SatsInfoValid)
                                    {
                                        if (iSatsInfoIncTime > 1)
                                        {
                                            // The arrays handed to handlers are made at the moment
                                            // of the call.
                                            OnSatsInfoChanged(new SatsInfoEventArgs(gpsInfo.SatsInfo.ToArray(), gpsInfo.SatsPrnInSolution.ToArray()));
                                            iSatsInfoIncTime = 0;
                                        }
                                        else
                                        {
                                            iSatsInfoIncTime++;
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    // Sleeps after every pass, including those that threw or found the port
                    // closed, so the flag is checked at least every 300 ms plus read time.
                    Thread.Sleep(300);
                }
                else
                {
                    bRun = false;
                }
            }

            // Runs once after the loop ends. It clears the parsed info and buffer, resets the
            // protocol, sends an empty data event and reports Closed.
            gpsInfo.Clear();
            gpsStream.ClearData();
            this.protocol = GpsDataStreamProtocol.Unknow;
            OnReceivedGpsDataStream(new GPSDataStreamEventArgs(this.protocol, new byte[0]));
            state = GPSDEVICESTATE.Closed;
            OnGpsStateChanged(new GPSStateEventArgs((int)GPSDEVICESTATE.Closed, this.gpsInfo));
        }
    }
}
