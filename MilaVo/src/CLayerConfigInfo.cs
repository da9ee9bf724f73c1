/*
 * Holds the settings of one layer: its name, geometry type and field list, as a plain mutable
 * container with no checks on what is assigned.
 */
using System.Collections.Generic;

namespace MilaVo
{
    public class CLayerConfigInfo
    {
        #region 定义变量
        private string _layerName;
        private JalvoVik.Objects.GeometryType _layerType;
        private List<JalvoVik.Objects.FieldInfo> _fieldInfos;
        #endregion
        #region 构造函数
        /// <summary>
        /// Starts with an empty name, the zero value of GeometryType and an empty list, so a fresh
        /// instance has no null members.
        /// </summary>
        public CLayerConfigInfo()
        {
            _layerName = "";
            _layerType = default(JalvoVik.Objects.GeometryType);
            _fieldInfos = new List<JalvoVik.Objects.FieldInfo>();
        }
        #endregion
        #region 属性
        public string LayerName
        {
            get
            {
                return (_layerName);
            }
            set
            {
                _layerName = value;
            }
        }
        public JalvoVik.Objects.GeometryType LayerType
        {
            get
            {
                return (_layerType);
            }
            set
            {
                _layerType = value;
            }
        }
        /// <summary>
        /// The getter hands out the live list, so callers can add fields to it in place; the setter
        /// swaps in another list entirely.
        /// </summary>
        public List<JalvoVik.Objects.FieldInfo> FieldInfos
        {
            get
            {
                return (_fieldInfos);
            }
            set
            {
                _fieldInfos = value;
            }
        }
        #endregion
    }
}
