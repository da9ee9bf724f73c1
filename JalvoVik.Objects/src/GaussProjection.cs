/*
 * Implements transverse Mercator series formulas. Forward and Inverse work on easting and northing
 * relative to a central meridian and an origin latitude, and both use the meridian arc length from
 * Meridian. GeoToPlane and PlaneToGeo wrap them with 6-degree zones, scale factor 1 and origin
 * latitude 0, and they take the inverse flattening rather than the flattening.
 */
using System;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 高斯-克吕格投影 (横轴墨卡托) 的正算和反算. GeoToPlane/PlaneToGeo按6度分带, 横坐标带带号:
	/// Y = 带号 * 1000000 + 500000 + 东向距离.
	/// </summary>
	public static class GaussProjection
	{
		/// <summary>
		/// 大地坐标转平面坐标
		/// </summary>
		/// <param name="geo">{纬度, 经度, 高程}, 单位度</param>
		/// <param name="a">椭球长半轴</param>
		/// <param name="invF">扁率的倒数</param>
		/// <returns>{X (北向), Y (带带号的东向), 高程}</returns>
		public static double[] GeoToPlane(double[] geo, double a, double invF)
		{
			// For example, longitude 117 gives zone floor(19.5)+1 = 20 and central meridian 20*6-3
			// = 117, so a point on that meridian gets Y = 20500000.
			int nZone = (int)Math.Floor(geo[1] / 6) + 1;
			double x, y;
			Forward(geo[0], geo[1], nZone * 6 - 3, 0, a, 1 / invF, 1, out x, out y);
			// The output puts northing first and the zoned easting second, swapping the x and y
			// that Forward returns.
			return new double[] { y, x + 500000 + nZone * 1000000.0, geo[2] };
		}

		/// <summary>
		/// 平面坐标转大地坐标, GeoToPlane的反算
		/// </summary>
		/// <param name="plane">{X (北向), Y (带带号的东向), 高程}</param>
		/// <returns>{纬度, 经度, 高程}, 单位度</returns>
		public static double[] PlaneToGeo(double[] plane, double a, double invF)
		{
			// The zone is Y divided by one million and rounded down, so 20500000 gives zone 20;
			// the zone and the 500000 offset are then removed to recover the plain easting.
			int nZone = (int)Math.Floor(plane[1] / 1000000);
			double lat, lon;
			Inverse(plane[1] - nZone * 1000000.0 - 500000, plane[0], nZone * 6 - 3, 0, a, 1 / invF, 1, out lat, out lon);
			return new double[] { lat, lon, plane[2] };
		}

		/// <summary>
		/// 横轴墨卡托正算: 经纬度 (度) 到东向x、北向y (米, 不含假东假北).
		/// </summary>
		internal static void Forward(double dLat, double dLon, double dLon0, double dLat0, double a, double f, double k0, out double x, out double y)
		{
			double e2 = 2 * f - f * f, ep2 = e2 / (1 - e2);
			double phi = dLat * Math.PI / 180;
			double sin = Math.Sin(phi), cos = Math.Cos(phi), tan = Math.Tan(phi);
			double N = a / Math.Sqrt(1 - e2 * sin * sin);
			// T is the tangent squared, C the second-eccentricity term, and A the longitude
			// difference in radians scaled by cos(phi); these three drive the series below.
			double T = tan * tan, C = ep2 * cos * cos, A = (dLon - dLon0) * Math.PI / 180 * cos;
			x = k0 * N * (A + (1 - T + C) * Math.Pow(A, 3) / 6 + (5 - 18 * T + T * T + 72 * C - 58 * ep2) * Math.Pow(A, 5) / 120);
			y = k0 * (Meridian(phi, a, e2) - Meridian(dLat0 * Math.PI / 180, a, e2) + N * tan * (A * A / 2
				+ (5 - T + 9 * C + 4 * C * C) * Math.Pow(A, 4) / 24 + (61 - 58 * T + T * T + 600 * C - 330 * ep2) * Math.Pow(A, 6) / 720));
		}

		/// <summary>
		/// 横轴墨卡托反算: 东向x、北向y (米, 不含假东假北) 到经纬度 (度).
		/// </summary>
		internal static void Inverse(double x, double y, double dLon0, double dLat0, double a, double f, double k0, out double dLat, out double dLon)
		{
			double e2 = 2 * f - f * f, ep2 = e2 / (1 - e2);
			// M is the meridian arc from the equator to the point, found by adding the origin's
			// arc; mu and the e1 series then give the footpoint latitude phi1.
			double M = Meridian(dLat0 * Math.PI / 180, a, e2) + y / k0;
			double mu = M / (a * (1 - e2 / 4 - 3 * e2 * e2 / 64 - 5 * e2 * e2 * e2 / 256));
			double e1 = (1 - Math.Sqrt(1 - e2)) / (1 + Math.Sqrt(1 - e2));
			double phi1 = mu + (3 * e1 / 2 - 27 * Math.Pow(e1, 3) / 32) * Math.Sin(2 * mu) + (21 * e1 * e1 / 16 - 55 * Math.Pow(e1, 4) / 32) * Math.Sin(4 * mu)
				+ 151 * Math.Pow(e1, 3) / 96 * Math.Sin(6 * mu) + 1097 * Math.Pow(e1, 4) / 512 * Math.Sin(8 * mu);
			double sin = Math.Sin(phi1), cos = Math.Cos(phi1), tan = Math.Tan(phi1);
			double C1 = ep2 * cos * cos, T1 = tan * tan;
			double N1 = a / Math.Sqrt(1 - e2 * sin * sin), R1 = a * (1 - e2) / Math.Pow(1 - e2 * sin * sin, 1.5);
			double D = x / (N1 * k0);
			double phi = phi1 - N1 * tan / R1 * (D * D / 2 - (5 + 3 * T1 + 10 * C1 - 4 * C1 * C1 - 9 * ep2) * Math.Pow(D, 4) / 24
				+ (61 + 90 * T1 + 298 * C1 + 45 * T1 * T1 - 252 * ep2 - 3 * C1 * C1) * Math.Pow(D, 6) / 720);
			double lambda = (D - (1 + 2 * T1 + C1) * Math.Pow(D, 3) / 6 + (5 - 2 * C1 + 28 * T1 - 3 * C1 * C1 + 8 * ep2 + 24 * T1 * T1) * Math.Pow(D, 5) / 120) / cos;
			dLat = phi * 180 / Math.PI;
			dLon = dLon0 + lambda * 180 / Math.PI;
		}

		// 赤道到纬度phi (弧度) 的子午线弧长
		private static double Meridian(double phi, double a, double e2)
		{
			double e4 = e2 * e2, e6 = e4 * e2;
			return a * ((1 - e2 / 4 - 3 * e4 / 64 - 5 * e6 / 256) * phi - (3 * e2 / 8 + 3 * e4 / 32 + 45 * e6 / 1024) * Math.Sin(2 * phi)
				+ (15 * e4 / 256 + 45 * e6 / 1024) * Math.Sin(4 * phi) - 35 * e6 / 3072 * Math.Sin(6 * phi));
		}
	}
}
