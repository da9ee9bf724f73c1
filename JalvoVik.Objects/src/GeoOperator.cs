/*
 * Runs union, clipping and splitting by turning the geometries into NetTopologySuite geometries
 * with ToNts, operating on them there, and converting each result back with FromNts. FromNts
 * rebuilds a native object whose dimension matches the first operand, so a 3D input gives a 3D
 * result even when the second operand is 2D.
 */
using System;
using System.Collections.Generic;
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Polygonize;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 几何对象的空间运算: 合并、裁剪和分割. 平面运算由NetTopologySuite完成; 结果与第一个
	/// 对象同维 (二维、三维或六维), 由多个部分组成或为空的结果返回null.
	/// </summary>
	public static class GeoOperator
	{
		private static readonly GeometryFactory factory = new GeometryFactory();

		/// <summary>
		/// 合并两个对象
		/// </summary>
		public static Geometry Union(Geometry geometry1, Geometry geometry2)
		{
			return FromNts(ToNts(geometry1).Union(ToNts(geometry2)), geometry1);
		}

		/// <summary>
		/// 用第二个对象裁剪第一个对象, 保留第一个对象落在第二个对象内的部分.
		/// </summary>
		public static Geometry Clip(Geometry geometry1, Geometry geometry2)
		{
			return FromNts(ToNts(geometry1).Intersection(ToNts(geometry2)), geometry1);
		}

		/// <summary>
		/// 用线把面或线分成两部分; 恰好分成两部分时返回true.
		/// </summary>
		public static bool Split(Geometry geometry, Geometry splitter, out Geometry geometry1, out Geometry geometry2)
		{
			geometry1 = geometry2 = null;
			NetTopologySuite.Geometries.Geometry source = ToNts(geometry), line = ToNts(splitter);
			List<NetTopologySuite.Geometries.Geometry> parts = new List<NetTopologySuite.Geometries.Geometry>();
			if (source is Polygon)
			{
				Polygonizer polygonizer = new Polygonizer();
				// Unioning the boundary with the line nodes them where they cross, so the
				// polygonizer gets faces bounded by both; only faces whose interior point lies
				// inside the source are kept, which drops holes and pieces outside.
				polygonizer.Add(source.Boundary.Union(line));
				foreach (NetTopologySuite.Geometries.Geometry part in polygonizer.GetPolygons())
					if (source.Contains(part.InteriorPoint))
						parts.Add(part);
			}
			else
			{
				// Subtracting the splitter cuts a line where the two cross, so a line cut once
				// gives two pieces.
				NetTopologySuite.Geometries.Geometry pieces = source.Difference(line);
				for (int i = 0; i < pieces.NumGeometries; i++)
					parts.Add(pieces.GetGeometryN(i));
			}
			if (parts.Count != 2)
				return false;
			geometry1 = FromNts(parts[0], geometry);
			geometry2 = FromNts(parts[1], geometry);
			return geometry1 != null && geometry2 != null;
		}

		private static NetTopologySuite.Geometries.Geometry ToNts(Geometry geometry)
		{
			Point6D[] points = geometry.GetPoints6D();
			List<Coordinate> coords = new List<Coordinate>();
			foreach (Point6D point in points)
				coords.Add(new CoordinateZ(point.X, point.Y, point.Z));
			// The type code is dimension*30 + kind, as FromNts builds it, so the remainder picks
			// the kind: 1 is a point, 3 a line, and anything else a polygon.
			switch ((int)geometry.Type % 30)
			{
				case 1:
					return factory.CreatePoint(coords[0]);
				case 3:
					return factory.CreateLineString(coords.ToArray());
				default:
					// NetTopologySuite needs closed rings, so the first point is appended when the
					// ring is open in x and y.
					if (!coords[0].Equals2D(coords[coords.Count - 1]))
						coords.Add(coords[0].Copy());
					return factory.CreatePolygon(coords.ToArray());
			}
		}

		private static Geometry FromNts(NetTopologySuite.Geometries.Geometry result, Geometry like)
		{
			Coordinate[] coords;
			int nKind;
			if (result is Polygon)
			{
				coords = ((Polygon)result).ExteriorRing.Coordinates;
				// Only the exterior ring is carried over, without the closing point that repeats
				// the first.
				Array.Resize(ref coords, coords.Length - 1);
				nKind = 5;
			}
			else if (result is LineString)
			{
				coords = result.Coordinates;
				nKind = 3;
			}
			else if (result is Point)
			{
				coords = result.Coordinates;
				nKind = 1;
			}
			else
			{
				// Multi-part results and collections fall through to null.
				return null;
			}
			int nDim = (int)like.Type / 30;
			Geometry geometry = NewGeometry((GeometryType)(nDim * 30 + nKind));
			Point6D[] points = new Point6D[coords.Length];
			for (int i = 0; i < coords.Length; i++)
				points[i] = new Point6D(coords[i].X, coords[i].Y, double.IsNaN(coords[i].Z) ? 0 : coords[i].Z);
			return geometry.CreateNodes(points) ? geometry : null;
		}

		private static Geometry NewGeometry(GeometryType type)
		{
			switch (type)
			{
				case GeometryType.GeoPoint:		return new GeoPoint();
				case GeometryType.GeoLine:		return new GeoLine();
				case GeometryType.GeoRegion:	return new GeoRegion();
				case GeometryType.GeoPoint3D:	return new GeoPoint3D();
				case GeometryType.GeoLine3D:	return new GeoLine3D();
				case GeometryType.GeoRegion3D:	return new GeoRegion3D();
				case GeometryType.GeoPoint6D:	return new GeoPoint6D();
				case GeometryType.GeoLine6D:	return new GeoLine6D();
			}
			// Any type not listed, including GeoRegion6D itself, gets a GeoRegion6D.
			return new GeoRegion6D();
		}
	}
}
