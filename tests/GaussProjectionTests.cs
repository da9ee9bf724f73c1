using JalvoVik.Objects;
using Xunit;

namespace Tests
{
	public class GaussProjectionTests
	{
		// WGS 1984, as NaviInfo, PostProcessOperator and FrmDownloader call it.
		private const double A = 6378137.0, InvF = 298.257223563;

		[Fact]
		public void ForwardMatchesIndependentKruegerSeriesAndInverseReturnsThePoint()
		{
			// Expected values from Karney's Krueger n-series (a different algorithm), zone 20, central meridian 117.
			double[] plane = GaussProjection.GeoToPlane(new double[] { 30, 114, 12.5 }, A, InvF);
			Assert.Equal(3323905.4666, plane[0], 2);
			Assert.Equal(20210474.5366, plane[1], 2);
			Assert.Equal(12.5, plane[2]);

			double[] geo = GaussProjection.PlaneToGeo(plane, A, InvF);
			Assert.Equal(30, geo[0], 8);
			Assert.Equal(114, geo[1], 8);
		}
	}
}
