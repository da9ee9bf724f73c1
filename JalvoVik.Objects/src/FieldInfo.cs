namespace JalvoVik.Objects
{
    /// <summary>
    /// FieldInfo类用于表示属性表中的字段信息
    /// </summary>
    public class FieldInfo
    {
        /// <summary>
        /// 布尔描述此字段是否必须有值
        /// </summary>
        public bool bRequired;

        /// <summary>
        /// 此字段的默认值
        /// </summary>
        public string strDefaultValue = "";

        /// <summary>
        /// 字段名称
        /// </summary>
        public string strName = "";

        /// <summary>
        /// 外文字段名称
        /// </summary>
        public string strForeignName = "";

        /// <summary>
        /// 字段的描述信息
        /// </summary>
        public string strDescription = "";

        /// <summary>
        /// 字段的枚举值信息
        /// </summary>
        public string strSelections = "";

        /// <summary>
        /// 字段的类型
        /// </summary>
        public FieldType nType;
    }
}
