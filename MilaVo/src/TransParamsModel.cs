/*
 * Holds one set of TRANSPARAMS values: two strings and seven doubles, each a plain get/set over
 * its own private field with no checks. TransParamsDAL fills it from the newest row and writes it
 * back as a new row. Any field the DAL skips keeps its default, null or 0.0.
 */
namespace MilaVo {
    using System;
    
    
    /// <summary>
    /// 参数信息
    /// </summary>
    public class TransParamsModel {
        
        /// <summary>
        /// Any string is stored as given, including null and empty. GetModel leaves Name null when
        /// the NAME column is NULL or empty.
        /// </summary>
        public string Name {
            get {
                return _name;
            }
            set {
                _name = value;
            }
        }
        private string _name;
        
        public string Type {
            get {
                return _type;
            }
            set {
                _type = value;
            }
        }
        private string _type;
        
        public double DRX {
            get {
                return _rx;
            }
            set {
                _rx = value;
            }
        }
        /// <summary>
        /// The backing fields drop the leading D of their properties, so DRX is stored in _rx, DSC
        /// in _sc and so on.
        /// </summary>
        private double _rx;
        
        public double DRY {
            get {
                return _ry;
            }
            set {
                _ry = value;
            }
        }
        private double _ry;
        
        public double DRZ {
            get {
                return _rz;
            }
            set {
                _rz = value;
            }
        }
        private double _rz;
        
        public double DSC {
            get {
                return _sc;
            }
            set {
                _sc = value;
            }
        }
        private double _sc;
        
        public double DTX {
            get {
                return _tx;
            }
            set {
                _tx = value;
            }
        }
        private double _tx;
        
        public double DTY {
            get {
                return _ty;
            }
            set {
                _ty = value;
            }
        }
        private double _ty;
        
        public double DTZ {
            get {
                return _tz;
            }
            set {
                _tz = value;
            }
        }
        private double _tz;
    }
}
