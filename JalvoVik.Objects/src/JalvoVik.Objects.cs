using System;

namespace JalvoVik.Objects
{
    /// <summary>
    /// Values are passed to and from the native library as integers, so the numbers must not
    /// change.
    /// </summary>
    public enum CoordSysType
    {
		CST_NONEARTH					= 0,	// 非地球坐标系统
		CST_EARTH_LONGITUDE_LATITUDE	= 1,	// 地理坐标系统，又称"经纬度坐标系统"
		CST_EARTH_PROJECTION			= 2,	// 地球投影平面坐标系统
    }

    // 方向标类型
    public enum DirectionType
    {
        // 带阴影的有箭头的方向标
        ArrowWithShadowStyle = 0,
        // 带圆圈的有箭头方向标
        ArrowInsideCircleStyle,
        // 右半部分用颜色填充的有箭头的方向标
        ArrowRightFillWithColorStyle,
        // 右半部分用颜色填充箭头位于圆圈内的方向标
        ArrowRightFillWithColorInsideStyle,
        // 四个方向的方向标
        FourDirectionStyle,
        // 八个方向的方向标
        EightDirectionStyle,
        // 带圆圈的四个方向的方向标
        FourDirectionWithCircleStyle,
        // 带圆圈的八个方向的方向标
        EightDirectionWithCircleStyle,
        // 带圆圈的上下两个箭头的方向标
        TwoArrowWithCircleStyle
    }

    /// <summary>
    /// Codes are not in sequence and have gaps, such as no 5; they must match the native library's
    /// type codes, so members cannot be renumbered or reordered.
    /// </summary>
    public enum FieldType
    {
		UnKnown		= 0,	// 未知类型
        Boolean		= 1,	// 布尔类型
        Byte		= 2,	// 1字节Byte型
        INT16		= 3,	// 2字节Integer型。兼容字符串型
        INT32		= 4,	// 4字节Long型，用于索引或编号
        Float		= 6,	// 4字节Single型，实数数据
        Double		= 7,	// 8字节Double型，实数数据
		Date		= 8,	// 8字节日期型，用于显示和对时间的访问
        Binary		= 9,	// 二进制类型，定长，一般为图片等固定格式图象等
        Text		= 10,	// 文本数据
		LongBinary	= 11,	// 二进制类型，变长，一般为图片等固定格式图象等
		Char		= 18,	// 文本数据, 用于LabelStyle.strText等较短的文本
        /// <summary>
        /// Geometry is 128 while NText is 127; the members are listed out of numeric order.
        /// </summary>
        Geometry	= 128,	// 几何数据，如JCE/GeoShape/WKT等
		INT64		= 16,	// 8字节Interger型。兼容字符串型
		NText		= 127,	// 文本数据
		Time		= 22,	// 8字节时分秒型，用于显示和对时间的访问
		TimeStamp	= 23	// 8字节时间戳型，用于显示和对时间的访问
    }

    /// <summary>
    /// The numbers are identifiers passed to the native library; -1 marks a user-defined system.
    /// </summary>
    public enum GeoCoordSysID
    {
		User_Defined_Geo	= -1,	// 用户自定义坐标系统
        GCS_WGS_1984		= 4326,	// WGS 1984（WGS84）
        GCS_Beijing_1954	= 4214,	// 北京1954（BJS54）
        GCS_XiAn_1980		= 37312,	// 西安1980（XAS80）
		GCS_China_2000		= 37313,	// 中国2000（CGCS 2000）
        GCS_TWD_97			= 3824,	// 台湾97（TWD 97）
    }

    public enum GeoTransMethod
    {
		MTH_BURSA_WOLF				= 42607,	// Bursa-Wolf法
		MTH_COORDINATE_FRAME		= 9607,	// 坐标框架旋转
		MTH_GEOCENTRIC_TRANSLATION	= 9603,	// 地心模型移位
		MTH_MOLODENSKY				= 9604,	// Molodensky法
		MTH_MOLODENSKY_ABRIDGED		= 9605,	// 简化的Molodensky法
		MTH_POSITION_VECTOR			= 9606,	// 空间地心直角坐标系的布尔沙-沃尔夫密位置向量法
    }

    /// <summary>
    /// Seven parameters: three translations, three rotations and a scale difference.
    /// </summary>
    public struct GeoTransParams
    {
		public double	dTranslateX;	// X方向位移
		public double	dTranslateY;	// Y方向位移
		public double	dTranslateZ;	// Z方向位移
		public double	dRotateX;		// X轴旋转量
		public double	dRotateY;		// Y轴旋转量
		public double	dRotateZ;		// Z轴旋转量
		public double	dScaleDifference;	// 比例差异
    }

    // 二维空间对象类型
    public enum GeometryType
    {
        /// <summary>
        /// Values skip numbers, with 3D and 6D types offset by 30 and 60 from the 2D codes, for
        /// example line 3 becomes 33 and 63.
        /// </summary>
        Null					= 0,	// 空
        GeoPoint				= 1,	// 点类型
        GeoLine					= 3,	// 线类型
        GeoRegion				= 5,	// 面类型
        GeoPoint3D				= 31,	// 三维点类型
        GeoLine3D				= 33,	// 三维线类型
        GeoRegion3D				= 35,	// 三维面类型
        GeoPoint6D				= 61,	// 六维点类型
        GeoLine6D				= 63,	// 六维线类型
        GeoRegion6D				= 65,	// 六维面类型
		GeoMixture				= 10,	// 多类型混合
    }

    public enum LayerType
    {
        Null					= 0,	// 无效类型
        Vector					= 1,	// 矢量图层
        Raster					= 2,	// 影像背景图层
    }

    /// <summary>
    /// Values of 101 and above act on the map inside the layout rather than the layout page.
    /// </summary>
    public enum LayoutAction
    {
        Null					= 0,    // 空操作
        Pan						= 1,    // 平移
        ZoomIn					= 2,    // 放大
        ZoomOut					= 3,    // 缩小
        ZoomFree				= 4,    // 框选放大 
        Select					= 5,    // 选取/绘图范围
        /// <summary>
        /// Uses the same value 22 as MapAction.EditMove.
        /// </summary>
        EditMove				= 22,   // 选区移动（在Select状态下有效）

        MapPan					= 101,	// 平移地图
        MapZoomIn				= 102,	// 放大地图
        MapZoomOut				= 103,	// 缩小地图
        MapZoomFree				= 104	// 框选放大地图
    }

    // 排版元素类型
    public enum LayoutElementType
    {
		Null					= 0,	// 未知类型
        LayoutPaper				= 1,    // 图纸
        LayoutMap				= 2,	// 地图
		LayoutArtText			= 3,	// 美术字
		LayoutDirection			= 4,	// 方向标
		LayoutLegend			= 5,	// 图例
		LayoutScale				= 6		// 比例尺
    }

	/// <summary>
	/// No member means a valid licence; zero stands for an unknown state.
	/// </summary>
	public enum LicenseState
	{
		NoLicense	= 0,	// 未知，比如没有设置授权文件
		Trial		= 1,	// 试用
		Invalid		= 2,	// 非法
		Expired		= 3,	// 到期
	}

    // 电子地图操作类型
    public enum MapAction
    {
        Null					= 0,    // 空操作
        Pan						= 1,    // 平移
        ZoomIn					= 2,    // 放大
        ZoomOut					= 3,    // 缩小
        ZoomFree				= 4,    // 框选放大 
        Select					= 5,    // 选取
        SelectByPolygon			= 6,   	// 多边形选取
        EditAdd					= 21,   // 添加对象（自动设定绘制对象类型）
        EditMove				= 22,   // 移动对象
        EditVertex				= 23,   // 顶点编辑（用于编辑三种不同主类型的对象）
        AddVertex				= 24,   // 添加顶点（用于编辑三种不同主类型的对象）
    }

    // 叠加方式
	public enum OverlayMode
	{
		OM_Clip		=0,			// 裁剪对象
		OM_Erase	=1,			// 擦除对象
		OM_Identity	=2,			// 等同对象
		OM_Intersect=3,			// 交集对象
		OM_Symmetric=4,			// 对称差
		OM_Union	=5,			// 联合对象
		OM_Update	=6,			// 更新对象
	}
}
