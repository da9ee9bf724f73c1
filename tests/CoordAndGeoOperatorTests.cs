/*
 * Checks the projection and geometry code against numbers worked out separately. It covers the
 * Gauss forward projection and its inverse, a seven-parameter datum shift with projection onto
 * another spheroid and back, and union, clip and split of two overlapping squares.
 */
using JalvoVik.Objects;
using Xunit;

namespace Tests
{
	public class CoordAndGeoOperatorTests
	{
		// WGS 1984, as NaviInfo, PostProcessOperator and FrmDownloader call it.
		private const double A = 6378137.0, InvF = 298.257223563;

		[Fact]
		public void GaussForwardMatchesIndependentKruegerSeriesAndInverseReturnsThePoint()
		{
			// Expected values from Karney's Krueger n-series (a different algorithm), zone 20, central meridian 117.
			double[] plane = GaussProjection.GeoToPlane(new double[] { 30, 114, 12.5 }, A, InvF);
			// With precision 2 the values must agree to the centimetre. plane[0] is the northing.
			// plane[1] carries the zone number in front: 20210474.5366 - 20500000 = -289525.4634
			// m, which is west of the central meridian because 114 lies 3 degrees west of 117.
			Assert.Equal(3323905.4666, plane[0], 2);
			Assert.Equal(20210474.5366, plane[1], 2);
			// The height passes through unchanged.
			Assert.Equal(12.5, plane[2]);

			double[] geo = GaussProjection.PlaneToGeo(plane, A, InvF);
			Assert.Equal(30, geo[0], 8);
			Assert.Equal(114, geo[1], 8);
		}

		[Fact]
		public void CoordConverterAppliesSevenParametersAndProjectsOntoTheTargetSpheroid()
		{
			PrjCoordSys beijing = new PrjCoordSys();
			beijing.GeoCoordSys = CoordSysFactory.CreateGeoCoordSys(GeoCoordSysID.GCS_Beijing_1954);
			beijing.ProjectionType = PrjObjectType.Gauss_kruger;
			PrjParams prjParams = new PrjParams();
			prjParams.CentralMeridian = 117;
			prjParams.FalseEasting = 500000;
			prjParams.ScaleFactor = 1;
			beijing.PrjParams = prjParams;
			GeoTransParams shift = new GeoTransParams();
			shift.dTranslateX = 100;
			shift.dTranslateY = -50;
			shift.dTranslateZ = 20;
			// Rotations of 1, -2 and 3 arc-seconds, in radians as FrmCoordConverter stores them.
			double second = System.Math.PI / 180 / 3600;
			shift.dRotateX = 1 * second;
			shift.dRotateY = -2 * second;
			shift.dRotateZ = 3 * second;
			shift.dScaleDifference = 5;
			CoordConverter converter = new CoordConverter();
			converter.CoordSysSrc = CoordSysFactory.CreateGeoCoordSys(GeoCoordSysID.GCS_WGS_1984);
			converter.CoordSysDes = beijing;
			converter.GeoTransParams = shift;
			converter.GeoTransMethod = GeoTransMethod.MTH_POSITION_VECTOR;

			// Expected: position-vector shift in geocentric coordinates, Krassovsky spheroid, Krueger-series TM, computed apart.
			Point3D point = new Point3D(114, 30, 0);
			// True projects lon/lat into the target system and false goes back. There is no zone
			// prefix here because FalseEasting is 500000 alone: 210515.0267 - 500000 = -289484.97
			// m, about 40 m from the WGS 1984 figure above after the shift onto the other
			// spheroid. Z is the height after the shift.
			Assert.True(converter.Translate(ref point, true));
			Assert.Equal(210515.0267, point.X, 2);
			Assert.Equal(3324024.5935, point.Y, 2);
			Assert.Equal(-141.583, point.Z, 2);

			Assert.True(converter.Translate(ref point, false));
			Assert.Equal(114, point.X, 6);
			Assert.Equal(30, point.Y, 6);
		}

		private static GeoRegion Square(double left, double bottom, double size)
		{
			GeoRegion region = new GeoRegion();
			region.Create(new Point2D[] { new Point2D(left, bottom), new Point2D(left + size, bottom),
				new Point2D(left + size, bottom + size), new Point2D(left, bottom + size) });
			return region;
		}

		[Fact]
		public void GeoOperatorUnionClipAndSplitOfOverlappingSquares()
		{
			GeoRegion first = Square(0, 0, 2), second = Square(1, 1, 2);

			// The union's area is 4 + 4 - 1 = 7, and the overlap [1,2] x [1,2] has area 1.
			Assert.Equal(7, GeoOperator.Union(first, second).GetArea(null), 6);
			Geometry clip = GeoOperator.Clip(first, second);
			Assert.Equal(GeometryType.GeoRegion, clip.Type);
			Assert.Equal(1, clip.GetArea(null), 6);

			GeoLine cut = new GeoLine();
			// The cut at x = 0.5 runs past both edges of the square. It leaves pieces of 0.5 x 2 =
			// 1 and 1.5 x 2 = 3.
			cut.Create(new Point2D[] { new Point2D(0.5, -1), new Point2D(0.5, 3) });
			Geometry left, right;
			Assert.True(GeoOperator.Split(first, cut, out left, out right));
			Assert.Equal(4, left.GetArea(null) + right.GetArea(null), 6);
			Assert.Equal(1, System.Math.Min(left.GetArea(null), right.GetArea(null)), 6);
		}
	}
}
