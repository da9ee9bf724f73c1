/*
 * Holds a width and a height as a value type with plain get and set properties. Because it is a
 * struct, copies are independent. The default value has both sizes zero, which IsEmpty reports as
 * empty.
 */
namespace JalvoVik.Objects
{
    /// <summary>
    /// Size2D表示二维平面中的一个大小值
    /// </summary>
    public struct Size2D
    {
        private double m_Width;
        private double m_Height;

        /// <summary>
        /// 根据宽度和高度创建
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public Size2D(double width, double height)
        {
            m_Height = height;
            m_Width = width;
        }

        /// <summary>
        /// 高度
        /// </summary>
        public double Height
        {
            get
            {
                return m_Height;
            }
            set
            {
                m_Height = value;
            }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public double Width
        {
            get
            {
                return m_Width;
            }
            set
            {
                m_Width = value;
            }
        }

        /// <summary>
        /// 判断是否为空
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // The size is empty only when both values are exactly zero. For example, (0, 5) is
                // not empty, and neither is (-1, -1).
                return ((m_Width == 0) && (m_Height == 0));
            }
        }
    }
}
