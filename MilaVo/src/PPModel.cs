/*
 * Plain data holder for one point record: an index, latitude, longitude and altitude as doubles,
 * plus three integer fields. Every property reads and writes its private field directly, with no
 * validation or range check, so any value set is stored as given.
 */
using System;

namespace MilaVo
{
    public class PPModel
    {
        private int _index;

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        private double _lat;

        public double Lat
        {
            get { return _lat; }
            set { _lat = value; }
        }
        private double _lon;

        public double Lon
        {
            get { return _lon; }
            set { _lon = value; }
        }
        private double _alt;

        public double Alt
        {
            get { return _alt; }
            set { _alt = value; }
        }
        private int _isoffect;

        public int IsOffect
        {
            get { return _isoffect; }
            set { _isoffect = value; }
        }
        private int _offecttype;

        public int OffectType
        {
            get { return _offecttype; }
            set { _offecttype = value; }
        }
        private int _trgside;

        public int TargetSide
        {
            get { return _trgside; }
            set { _trgside = value; }
        }
        /// <summary>
        /// The empty constructor leaves every field at zero.
        /// </summary>
        public PPModel()
        { 
        }
    }
}
