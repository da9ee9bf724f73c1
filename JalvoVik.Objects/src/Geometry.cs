/*
 * Base wrapper over a native geometry handle; every property and method forwards to the native
 * library, and each node crosses the boundary as seven values. GetPoints6D and CreateNodes are the
 * shared path for all node reads and writes. The 2D views here and the 3D views in Geometry3D
 * build Point6D values and pass through them. CreateGeometry turns a raw handle into the matching
 * subclass, so that subclass's finalizer frees it.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// Geometry 类是所有几何对象的基类, 持有一个几何对象句柄. 节点在本机一侧统一按六维点
	/// (x, y, z, 经度, 纬度, 高程, 点类型) 保存.
	/// </summary>
	public class Geometry
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern int EM_G_GetType(IntPtr hGeometry);

		[DllImport("EMap.dll")]
		private static extern void EM_G_GetBounds(IntPtr hGeometry, out double left, out double top, out double right, out double bottom);

		[DllImport("EMap.dll")]
		private static extern double EM_G_GetArea(IntPtr hGeometry, IntPtr hCoordSys);

		[DllImport("EMap.dll")]
		private static extern double EM_G_GetLength(IntPtr hGeometry, IntPtr hCoordSys);

		[DllImport("EMap.dll")]
		private static extern void EM_G_GetInnerPoint(IntPtr hGeometry, out double x, out double y);

		[DllImport("EMap.dll")]
		private static extern int EM_G_GetPointCount(IntPtr hGeometry);

		[DllImport("EMap.dll")]
		private static extern void EM_G_GetPointAt(IntPtr hGeometry, int nIndex, out double x, out double y, out double z,
			out double dLongitude, out double dLatitude, out double dElevation, out int eType);

		[DllImport("EMap.dll")]
		private static extern bool EM_G_SetPointAt(IntPtr hGeometry, int nIndex, double x, double y, double z,
			double dLongitude, double dLatitude, double dElevation, int eType);

		[DllImport("EMap.dll")]
		private static extern bool EM_G_Create(IntPtr hGeometry, int nCount, double[] x, double[] y, double[] z,
			double[] dLongitude, double[] dLatitude, double[] dElevation, int[] eType);

		[DllImport("EMap.dll")]
		private static extern int EM_G_FindNode(IntPtr hGeometry, double x, double y, double dTolerance);

		[DllImport("EMap.dll")]
		private static extern bool EM_G_DelNode(IntPtr hGeometry, int nIndex);
		#endregion

		/// <summary>
		/// Native handle read by every member; subclasses set it in their constructors and zero it
		/// when they destroy it.
		/// </summary>
		internal IntPtr hGeometry;

		internal Geometry(IntPtr hGeometry)
		{
			this.hGeometry = hGeometry;
		}

		/// <summary>
		/// 按本机对象的类型创建对应的几何对象; 零句柄返回null. 新对象拥有该句柄.
		/// </summary>
		internal static Geometry CreateGeometry(IntPtr hGeometry)
		{
			if (hGeometry == IntPtr.Zero) return null;
			// For example, a handle whose native type is GeoLine3D becomes a GeoLine3D; types not
			// listed get a plain Geometry.
			switch ((GeometryType)EM_G_GetType(hGeometry))
			{
				case GeometryType.GeoPoint:		return new GeoPoint(hGeometry);
				case GeometryType.GeoLine:		return new GeoLine(hGeometry);
				case GeometryType.GeoRegion:	return new GeoRegion(hGeometry);
				case GeometryType.GeoPoint3D:	return new GeoPoint3D(hGeometry);
				case GeometryType.GeoLine3D:	return new GeoLine3D(hGeometry);
				case GeometryType.GeoRegion3D:	return new GeoRegion3D(hGeometry);
				case GeometryType.GeoPoint6D:	return new GeoPoint6D(hGeometry);
				case GeometryType.GeoLine6D:	return new GeoLine6D(hGeometry);
				case GeometryType.GeoRegion6D:	return new GeoRegion6D(hGeometry);
			}
			return new Geometry(hGeometry);
		}

		/// <summary>
		/// 几何对象的类型
		/// </summary>
		public GeometryType Type
		{
			get
			{
				return (GeometryType)EM_G_GetType(hGeometry);
			}
		}

		/// <summary>
		/// 是否三维对象
		/// </summary>
		public bool Is3D
		{
			get
			{
				int nType = (int)Type;
				// Type codes are dimension*30 + kind, so 3D codes lie between 30 and 60 and 6D
				// codes above 60, while 2D codes below 30 fail both tests.
				return nType > 30 && nType < 60;
			}
		}

		/// <summary>
		/// 是否六维对象
		/// </summary>
		public bool Is6D
		{
			get
			{
				return (int)Type > 60;
			}
		}

		/// <summary>
		/// 几何对象的外接矩形
		/// </summary>
		public Rectangle2D Bounds
		{
			get
			{
				double left = 0, top = 0, right = 0, bottom = 0;
				EM_G_GetBounds(hGeometry, out left, out top, out right, out bottom);
				return new Rectangle2D(left, top, right, bottom);
			}
		}

		/// <summary>
		/// 风格 (设置后随几何对象保存)
		/// </summary>
		public Style Style
		{
			get
			{
				return Style.FromHandle(hGeometry);
			}
			set
			{
				// The style is stored on the native geometry through its handle rather than in
				// this object.
				value.ToHandle(hGeometry);
			}
		}

		/// <summary>
		/// 计算面积; 地理坐标系下按椭球面计算, 单位为平方米.
		/// </summary>
		public double GetArea(CoordSys coordSys)
		{
			// A null coordinate system is passed as a zero handle, as it is in GetLength.
			return EM_G_GetArea(hGeometry, coordSys == null ? IntPtr.Zero : coordSys.hCoordSys);
		}

		/// <summary>
		/// 计算长度 (面对象为周长); 地理坐标系下单位为米.
		/// </summary>
		public double GetLength(CoordSys coordSys)
		{
			return EM_G_GetLength(hGeometry, coordSys == null ? IntPtr.Zero : coordSys.hCoordSys);
		}

		/// <summary>
		/// 对象的内点: 点为其自身, 线为长度中点, 面为面内一点.
		/// </summary>
		public Point2D InnerPoint
		{
			get
			{
				double x = 0, y = 0;
				EM_G_GetInnerPoint(hGeometry, out x, out y);
				return new Point2D(x, y);
			}
		}

		/// <summary>
		/// 节点数
		/// </summary>
		public int PointCount
		{
			get
			{
				return EM_G_GetPointCount(hGeometry);
			}
		}

		/// <summary>
		/// 二维节点坐标
		/// </summary>
		public Point2D[] Points
		{
			get
			{
				// Built from the 6D nodes, keeping only X and Y.
				Point6D[] points = GetPoints6D();
				Point2D[] result = new Point2D[points.Length];
				for (int i = 0; i < points.Length; i++)
					result[i] = new Point2D(points[i].X, points[i].Y);
				return result;
			}
		}

		/// <summary>
		/// 以二维节点创建对象
		/// </summary>
		public bool Create(Point2D[] points)
		{
			Point6D[] nodes = new Point6D[points.Length];
			for (int i = 0; i < points.Length; i++)
				nodes[i] = new Point6D(points[i].X, points[i].Y, 0);
			return CreateNodes(nodes);
		}

		/// <summary>
		/// 修改一个节点的二维坐标
		/// </summary>
		public bool SetNode(int nIndex, Point2D point)
		{
			return SetNode6D(nIndex, new Point6D(point.X, point.Y, 0));
		}

		/// <summary>
		/// 查找距离给定点不超过容限的节点, 没有时返回-1.
		/// </summary>
		public int FindNode(Point2D point, double dTolerance)
		{
			return EM_G_FindNode(hGeometry, point.X, point.Y, dTolerance);
		}

		/// <summary>
		/// 删除一个节点
		/// </summary>
		public bool DelNode(int nIndex)
		{
			return EM_G_DelNode(hGeometry, nIndex);
		}

		internal Point6D[] GetPoints6D()
		{
			// Reads one node per native call, so the array length is fixed by the count taken
			// first.
			int nCount = EM_G_GetPointCount(hGeometry);
			Point6D[] points = new Point6D[nCount];
			for (int i = 0; i < nCount; i++)
			{
				double x, y, z, dLongitude, dLatitude, dElevation;
				int eType;
				EM_G_GetPointAt(hGeometry, i, out x, out y, out z, out dLongitude, out dLatitude, out dElevation, out eType);
				points[i] = new Point6D(x, y, z, dLongitude, dLatitude, dElevation, (PointType)eType);
			}
			return points;
		}

		internal bool CreateNodes(Point6D[] points)
		{
			// Points are split into seven parallel arrays of equal length, with index i holding
			// node i, and the native Create takes them with the count.
			int nCount = points.Length;
			double[] x = new double[nCount], y = new double[nCount], z = new double[nCount];
			double[] dLongitude = new double[nCount], dLatitude = new double[nCount], dElevation = new double[nCount];
			int[] eType = new int[nCount];
			for (int i = 0; i < nCount; i++)
			{
				x[i] = points[i].X;
				y[i] = points[i].Y;
				z[i] = points[i].Z;
				dLongitude[i] = points[i].Longitude;
				dLatitude[i] = points[i].Latitude;
				dElevation[i] = points[i].Elevation;
				eType[i] = (int)points[i].Type;
			}
			return EM_G_Create(hGeometry, nCount, x, y, z, dLongitude, dLatitude, dElevation, eType);
		}

		internal bool SetNode6D(int nIndex, Point6D point)
		{
			// Sends all seven values, so the 2D and 3D SetNode overloads also write longitude,
			// latitude, elevation and type from the Point6D they build from the given coordinates.
			return EM_G_SetPointAt(hGeometry, nIndex, point.X, point.Y, point.Z,
				point.Longitude, point.Latitude, point.Elevation, (int)point.Type);
		}
	}
}
