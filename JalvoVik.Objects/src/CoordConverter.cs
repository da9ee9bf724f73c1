/*
 * Converts a point between two coordinate systems in five steps: ToGeo unprojects to latitude and
 * longitude on the source ellipsoid, GeoToXYZ lifts that to earth-centred Cartesian coordinates,
 * Shift applies the seven parameters, XYZToGeo goes back to latitude, longitude and height on the
 * target ellipsoid, and FromGeo projects again. All public Translate overloads funnel into the
 * private Translate. That method runs in reverse by swapping source and target and by flipping the
 * sign it passes to Shift.
 */
using System;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 坐标转换: 源坐标系的点先化为大地坐标, 经七参数 (布尔沙) 在空间直角坐标中换到目标椭球,
	/// 再按目标坐标系投影. 旋转参数单位为弧度 (程序由秒换算后存入), 比例差异单位为ppm.
	/// </summary>
	public class CoordConverter
	{
		/// <summary>
		/// 源坐标系
		/// </summary>
		public CoordSys CoordSysSrc;

		/// <summary>
		/// 目标坐标系
		/// </summary>
		public CoordSys CoordSysDes;

		/// <summary>
		/// 七参数
		/// </summary>
		public GeoTransParams GeoTransParams;

		/// <summary>
		/// 七参数的转换方法
		/// </summary>
		public GeoTransMethod GeoTransMethod = GeoTransMethod.MTH_BURSA_WOLF;

		/// <summary>
		/// 转换一个点; bForward为true时从源坐标系到目标坐标系, 否则反向.
		/// </summary>
		public bool Translate(ref Point2D point, bool bForward)
		{
			// A 2D point has no height, so it enters the conversion at height 0 and the height
			// computed on the target ellipsoid is dropped.
			double x = point.X, y = point.Y, z = 0;
			bool bReturn = Translate(ref x, ref y, ref z, bForward);
			point = new Point2D(x, y);
			return bReturn;
		}

		public bool Translate(ref Point3D point, bool bForward)
		{
			double x = point.X, y = point.Y, z = point.Z;
			bool bReturn = Translate(ref x, ref y, ref z, bForward);
			point = new Point3D(x, y, z);
			return bReturn;
		}

		public bool Translate(ref Point6D point, bool bForward)
		{
			// Only X, Y and Z are rewritten; the point's other members keep the values they had
			// before the conversion.
			double x = point.X, y = point.Y, z = point.Z;
			bool bReturn = Translate(ref x, ref y, ref z, bForward);
			point.X = x;
			point.Y = y;
			point.Z = z;
			return bReturn;
		}

		private bool Translate(ref double x, ref double y, ref double z, bool bForward)
		{
			CoordSys src = bForward ? CoordSysSrc : CoordSysDes;
			CoordSys des = bForward ? CoordSysDes : CoordSysSrc;
			if (src == null || des == null)
				return false;
			// Non-earth systems are never converted: the coordinates stay as they are, and the
			// call reports success only when both sides are non-earth.
			if (src.Type == CoordSysType.CST_NONEARTH || des.Type == CoordSysType.CST_NONEARTH)
				return src.Type == des.Type;
			double a1, f1, a2, f2, lat, lon;
			GetSpheroid(src, out a1, out f1);
			GetSpheroid(des, out a2, out f2);
			ToGeo(src, x, y, a1, f1, out lat, out lon);
			// 大地坐标 -> 空间直角坐标 -> 七参数 -> 目标椭球的大地坐标
			double X, Y, Z;
			GeoToXYZ(lat, lon, z, a1, f1, out X, out Y, out Z);
			Shift(ref X, ref Y, ref Z, bForward ? 1 : -1);
			XYZToGeo(X, Y, Z, a2, f2, out lat, out lon, out z);
			FromGeo(des, lat, lon, a2, f2, out x, out y);
			return true;
		}

		private static void GetSpheroid(CoordSys coordSys, out double a, out double f)
		{
			// A projected system takes its ellipsoid from its underlying geographic system; any
			// other system yields a = 0, which selects the default below.
			GeoCoordSys geo = coordSys as GeoCoordSys;
			PrjCoordSys prj = coordSys as PrjCoordSys;
			if (prj != null)
				geo = prj.GeoCoordSys;
			a = geo == null ? 0 : geo.Axis;
			// A stored value such as 298.257223563 is an inverse flattening and becomes about
			// 0.0033528 below; a value under 1, such as 0.0034, is used as is.
			f = geo == null ? 0 : geo.Flatten;
			if (a <= 0)
			{
				// 未给出椭球时按WGS 1984
				a = 6378137;
				f = 1 / 298.257223563;
			}
			// 扁率也可能以其倒数给出
			if (f > 1)
				f = 1 / f;
		}

		private static void ToGeo(CoordSys coordSys, double x, double y, double a, double f, out double lat, out double lon)
		{
			PrjCoordSys prj = coordSys as PrjCoordSys;
			lat = y;
			lon = x;
			if (prj == null)
				return;
			PrjParams p = prj.PrjParams;
			double k0 = p.ScaleFactor == 0 ? 1 : p.ScaleFactor;
			x -= p.FalseEasting;
			y -= p.FalseNorthing;
			switch (prj.ProjectionType)
			{
				case PrjObjectType.Gauss_kruger:
				case PrjObjectType.Transverse_mercator:
					GaussProjection.Inverse(x, y, p.CentralMeridian, p.CentralParallel, a, f, k0, out lat, out lon);
					break;
				case PrjObjectType.Mercator:
					// Inverse Mercator: t comes from the northing scaled by a*k0, the spherical
					// latitude is the first guess, and ten fixed passes refine it with the
					// eccentricity term.
					double e = Math.Sqrt(2 * f - f * f), t = Math.Exp(-y / (a * k0)), phi = Math.PI / 2 - 2 * Math.Atan(t);
					for (int i = 0; i < 10; i++)
						phi = Math.PI / 2 - 2 * Math.Atan(t * Math.Pow((1 - e * Math.Sin(phi)) / (1 + e * Math.Sin(phi)), e / 2));
					lat = phi * 180 / Math.PI;
					// Longitude is linear in easting; for example, with a = 6378137, k0 = 1 and
					// central meridian 120, an easting of 111319.49 m gives about 121 degrees.
					lon = p.CentralMeridian + x / (a * k0) * 180 / Math.PI;
					break;
			}
		}

		private static void FromGeo(CoordSys coordSys, double lat, double lon, double a, double f, out double x, out double y)
		{
			PrjCoordSys prj = coordSys as PrjCoordSys;
			x = lon;
			y = lat;
			if (prj == null)
				return;
			PrjParams p = prj.PrjParams;
			double k0 = p.ScaleFactor == 0 ? 1 : p.ScaleFactor;
			switch (prj.ProjectionType)
			{
				case PrjObjectType.Gauss_kruger:
				case PrjObjectType.Transverse_mercator:
					GaussProjection.Forward(lat, lon, p.CentralMeridian, p.CentralParallel, a, f, k0, out x, out y);
					break;
				case PrjObjectType.Mercator:
					double e = Math.Sqrt(2 * f - f * f), phi = lat * Math.PI / 180, sin = Math.Sin(phi);
					x = a * k0 * (lon - p.CentralMeridian) * Math.PI / 180;
					y = a * k0 * Math.Log(Math.Tan(Math.PI / 4 + phi / 2) * Math.Pow((1 - e * sin) / (1 + e * sin), e / 2));
					break;
			}
			x += p.FalseEasting;
			y += p.FalseNorthing;
		}

		private static void GeoToXYZ(double lat, double lon, double h, double a, double f, out double X, out double Y, out double Z)
		{
			double e2 = 2 * f - f * f, phi = lat * Math.PI / 180, lambda = lon * Math.PI / 180;
			double N = a / Math.Sqrt(1 - e2 * Math.Sin(phi) * Math.Sin(phi));
			X = (N + h) * Math.Cos(phi) * Math.Cos(lambda);
			Y = (N + h) * Math.Cos(phi) * Math.Sin(lambda);
			Z = (N * (1 - e2) + h) * Math.Sin(phi);
		}

		private static void XYZToGeo(double X, double Y, double Z, double a, double f, out double lat, out double lon, out double h)
		{
			// The first latitude guess treats the point as lying on the surface, and ten rounds of
			// updating N and phi then refine it.
			double e2 = 2 * f - f * f, p = Math.Sqrt(X * X + Y * Y), phi = Math.Atan2(Z, p * (1 - e2)), N = a;
			for (int i = 0; i < 10; i++)
			{
				N = a / Math.Sqrt(1 - e2 * Math.Sin(phi) * Math.Sin(phi));
				phi = Math.Atan2(Z + e2 * N * Math.Sin(phi), p);
			}
			h = p / Math.Cos(phi) - N;
			lat = phi * 180 / Math.PI;
			lon = Math.Atan2(Y, X) * 180 / Math.PI;
		}

		// 七参数变换; nSign为-1时做反向变换. 坐标框架法的旋转方向与位置矢量法相反.
		private void Shift(ref double X, ref double Y, ref double Z, int nSign)
		{
			GeoTransParams p = GeoTransParams;
			double rx = p.dRotateX * nSign, ry = p.dRotateY * nSign, rz = p.dRotateZ * nSign;
			if (GeoTransMethod == GeoTransMethod.MTH_COORDINATE_FRAME)
			{
				rx = -rx;
				ry = -ry;
				rz = -rz;
			}
			else if (GeoTransMethod != GeoTransMethod.MTH_BURSA_WOLF && GeoTransMethod != GeoTransMethod.MTH_POSITION_VECTOR)
			{
				// 地心平移和莫洛金斯基法只用三个平移量
				rx = ry = rz = 0;
			}
			// The scale difference is in ppm: 2 ppm gives s = 1.000002 forward and 0.999998 in
			// reverse, while methods that use only translations keep s = 1.
			double s = 1 + (GeoTransMethod == GeoTransMethod.MTH_BURSA_WOLF || GeoTransMethod == GeoTransMethod.MTH_POSITION_VECTOR
				|| GeoTransMethod == GeoTransMethod.MTH_COORDINATE_FRAME ? p.dScaleDifference * 1e-6 * nSign : 0);
			// 反向时先减平移量, 再做反向的旋转和缩放
			double tx = p.dTranslateX, ty = p.dTranslateY, tz = p.dTranslateZ;
			// Zeroing the translations after subtracting them keeps the formula below from adding
			// them back, so one formula serves both directions.
			double x = nSign > 0 ? X : X - tx, y = nSign > 0 ? Y : Y - ty, z = nSign > 0 ? Z : Z - tz;
			if (nSign < 0)
				tx = ty = tz = 0;
			X = tx + s * (x - rz * y + ry * z);
			Y = ty + s * (rz * x + y - rx * z);
			Z = tz + s * (-ry * x + rx * y + z);
		}
	}
}
