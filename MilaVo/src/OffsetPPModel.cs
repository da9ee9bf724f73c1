/*
 * Plain data holder for Lat, Lon and Alt together with HDistance, VDistance and Azimuth values;
 * each property reads and writes its own private field with no checks or conversion.
 */
namespace MilaVo
{
    public class OffsetPPModel
    {
        private double _lat;
        private double _lon;
        private double _alt;
        private double _hdistance;
        private double _vdistance;
        private double _azimuth;

        public double Lat
        {
            get { return _lat; }
            set { _lat = value; }
        }

        public double Lon
        {
            get { return _lon; }
            set { _lon = value; }
        }

        public double Alt
        {
            get { return _alt; }
            set { _alt = value; }
        }

        public double HDistance
        {
            get { return _hdistance; }
            set { _hdistance = value; }
        }

        public double VDistance
        {
            get { return _vdistance; }
            set { _vdistance = value; }
        }

        public double Azimuth
        {
            get { return _azimuth; }
            set { _azimuth = value; }
        }

        /// <summary>
        /// Leaves all six values at 0.0 until callers set them.
        /// </summary>
        public OffsetPPModel()
        {
        }
    }
}
