/*
 * Adds 3D node access on top of Geometry, converting Point3D values to and from the shared 6D node
 * path.
 */
using System;

namespace JalvoVik.Objects
{
	/// <summary>
	/// Geometry3D 类是三维几何对象的基类
	/// </summary>
	public class Geometry3D : Geometry
	{
		internal Geometry3D(IntPtr hGeometry) : base(hGeometry)
		{
		}

		/// <summary>
		/// 三维节点坐标
		/// </summary>
		public Point3D[] Points3D
		{
			get
			{
				Point6D[] points = GetPoints6D();
				Point3D[] result = new Point3D[points.Length];
				for (int i = 0; i < points.Length; i++)
					result[i] = new Point3D(points[i].X, points[i].Y, points[i].Z);
				return result;
			}
		}

		/// <summary>
		/// 以三维节点创建对象
		/// </summary>
		public bool Create(Point3D[] points)
		{
			Point6D[] nodes = new Point6D[points.Length];
			for (int i = 0; i < points.Length; i++)
				nodes[i] = new Point6D(points[i].X, points[i].Y, points[i].Z);
			return CreateNodes(nodes);
		}

		/// <summary>
		/// 修改一个节点的三维坐标
		/// </summary>
		public bool SetNode(int nIndex, Point3D point)
		{
			// Like the 2D SetNode, this writes a full 6D node built from x, y and z.
			return SetNode6D(nIndex, new Point6D(point.X, point.Y, point.Z));
		}
	}
}
