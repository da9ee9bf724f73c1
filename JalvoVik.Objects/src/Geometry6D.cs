using System;

namespace JalvoVik.Objects
{
	/// <summary>
	/// Geometry6D 类是六维几何对象 (平面坐标、高程及经纬度) 的基类
	/// </summary>
	public class Geometry6D : Geometry
	{
		internal Geometry6D(IntPtr hGeometry) : base(hGeometry)
		{
		}

		/// <summary>
		/// 六维节点坐标
		/// </summary>
		public Point6D[] Points6D
		{
			get
			{
				return GetPoints6D();
			}
		}

		/// <summary>
		/// 以六维节点创建对象
		/// </summary>
		public bool Create(Point6D[] points)
		{
			return CreateNodes(points);
		}

		/// <summary>
		/// 修改一个节点
		/// </summary>
		public bool SetNode(int nIndex, Point6D point)
		{
			return SetNode6D(nIndex, point);
		}
	}
}
