/*
 * Wraps one lazily created GPS device object shared by the whole program and exposes its latest
 * fix through static properties. Every property reads through GPS, which creates the device and
 * hooks its state event on first use. State notifications are filtered so StateChanged fires only
 * when the device state differs from the last one seen. GetGPSPoint turns the current WGS 1984 fix
 * into a point in a caller-given coordinate system.
 */
using System;
using PriviRex.Lib.GNSSWin;
using JalvoVik.Objects;

namespace MilaVo
{
    public static class GPSReciver
    {
        private static GPSDeviceObject _gps = null;
        public static GPSDeviceObject GPS
        {
            get
            {
                // The state handler is attached once, at creation, so repeated reads never
                // subscribe twice.
                if (_gps == null)
                {
                    _gps = new GPSDeviceObject();
                    _gps.GpsStateChanged += new GpsStateEventHandler(OnChange);
                }
                return _gps;
            }
        }

        private static void OnChange(object sender, GPSStateEventArgs e)
        {
            if (e.GpsDeviceState != _oldState)
            {
                // The handler is copied before the null check. The sender passed on is the new
                // device state itself, not the device object.
                EventHandler handler = StateChanged;
                if (handler != null)
                    handler(e.GpsDeviceState, e);
            }
            // The last state is recorded after every event, whether or not it was forwarded.
            _oldState = e.GpsDeviceState;
        }

        public static double Lon
        {
            get
            {
                return GPS.GpsInfo.Longitude;
            }
        }
        public static double Lat
        {
            get
            {
                return GPS.GpsInfo.Latitude;
            }
        }
        public static double Alt
        {
            get
            {
                return GPS.GpsInfo.Altitude;
            }
        }
        public static bool IsOpen
        {
            get
            {
                return GPS.Opened;
            }
        }
        public static bool IsReadly
        {
            get
            {
                // GPS is read first, which ensures _gps exists before the direct field reads
                // below.
                if (GPS.Opened)
                {
                    // A fix counts as ready only with quality above 0, at least four satellites in
                    // the solution, and non-zero latitude and longitude. For example, three
                    // satellites returns false.
                    if (_gps.GpsInfo.Quality > 0 && _gps.GpsInfo.SatsNumInSolution > 3)
                    {
                        if (_gps.GpsInfo.Latitude != 0 && _gps.GpsInfo.Longitude != 0)
                            return true;
                    }
                }
                return false;
            }
        }
        public static double Speed
        {
            get
            {
                return GPS.GpsInfo.Speed;
            }
        }
        public static double Angle
        {
            get
            {
                return GPS.GpsInfo.Course;
            }
        }
        public static int EnableNums
        {
            get
            {
                return GPS.GpsInfo.SatsNumInSolution;
            }
        }
        public static int ViewNums
        {
            get
            {
                return GPS.GpsInfo.SatsNumInView;
            }
        }
        public static Point3D GetGPSPoint(CoordSys coordSys)
        { 
            // X is longitude, Y is latitude and Z is altitude, all taken at this moment.
            Point3D pt = new Point3D(Lon, Lat, Alt);
            //几种通用的坐标转换方式：
            // 1.使用空间转换参数（大地公里频繁切换坐标系或者跨带切换）
            // 2.使用大地坐标中转（六参数精确转换适合同椭球但是非标准投影）
            CoordConverter converter = new CoordConverter();
            //源坐标系只能是GCS
            converter.CoordSysSrc = CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");
            converter.GeoTransParams = SysMana.TransParamsManager;
            // Bursa-Wolf is used with the application's transformation parameters, and Translate
            // converts pt in place before it is returned.
            converter.GeoTransMethod = GeoTransMethod.MTH_BURSA_WOLF;
            converter.CoordSysDes = coordSys;
            converter.Translate(ref pt, true);
            return pt;
        }

        public static event EventHandler StateChanged;
        /// <summary>
        /// Cast from -1 so the first reported state counts as a change unless it equals that value.
        /// </summary>
        private static GPSDEVICESTATE _oldState = (GPSDEVICESTATE)(-1);
    }
}
