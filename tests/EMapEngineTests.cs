/*
 * Exercises the JalvoVik.Objects API from end to end. It creates, saves and reopens a project,
 * runs filtered queries and field statistics on a point layer, and adds a point by clicking a map
 * view, with undo and redo. It also covers coordinate systems from WKT, a .prj file or a
 * predefined zone, residuals of an affine rectification, and the licence calls. Each test works in
 * its own temporary directory, which Dispose removes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using JalvoVik.Objects;
using Xunit;

namespace Tests
{
	// Through JalvoVik.Objects over the engine stand-in (stubs/EMap, libEMap.so).
	public class EMapEngineTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "emap-" + Guid.NewGuid().ToString("N"));

		public EMapEngineTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			// Pending finalizers run first, so objects no test disposed are finalized before the
			// delete. A delete that still fails with IOException is ignored.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}

		/// <summary>
		/// OnMouseDown and OnMouseUp are protected, so a subclass raises them to click the view.
		/// </summary>
		private class ClickableMapView : MapView
		{
			public void Click(int x, int y)
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
			}
		}

		// A point layer with fields name (text) and val (double) holding three features.
		private VectorLayer CreatePointLayer(Project project)
		{
			// The layer is found later under the name pts.
			VectorLayer layer = (VectorLayer)project.Map.CreateLayer(GeometryType.GeoPoint, Path.Combine(dir, "pts.emd"));
			Assert.True(layer.AddField(new FieldInfo { strName = "name", nType = FieldType.Text }));
			Assert.True(layer.AddField(new FieldInfo { strName = "val", nType = FieldType.Double }));
			DataCursor cursor = layer.Query(new QueryDef());
			string[] names = { "a", "b", "a" };
			double[] vals = { 1, 2, 3 };
			for (int i = 0; i < 3; i++)
			{
				Feature feature = new Feature();
				// Each feature takes the cursor's fields before its values are set. The three
				// points are (10,20), (11,21) and (12,22), with name a, b, a and val 1, 2, 3.
				// AddFeature returns a positive number on success.
				feature.PrepareField(cursor);
				GeoPoint point = new GeoPoint();
				point.Point = new Point2D(10 + i, 20 + i);
				feature.SetGeometry(point);
				feature.SetFieldValue("name", names[i]);
				feature.SetFieldValue("val", vals[i]);
				Assert.True(cursor.AddFeature(feature) > 0);
			}
			return layer;
		}

		[Fact]
		public void SavedProjectOpensAgainAndAFilterFindsItsFeatures()
		{
			string emp = Path.Combine(dir, "test.emp");
			Project project = new Project();
			Assert.True(project.Create(emp));
			CreatePointLayer(project);
			project.Save();
			project.Close();

			Project opened = new Project();
			Assert.True(opened.Open(emp));
			VectorLayer layer = opened.Map.GetLayer("pts") as VectorLayer;
			Assert.NotNull(layer);
			Assert.Equal(GeometryType.GeoPoint, layer.GeometryType);
			Assert.Equal(new[] { "name", "val" }, layer.FieldNames);
			// Only the second and third features have val >= 2. The cursor therefore holds 2
			// records and starts at b, with val 2 and x = 11.
			DataCursor cursor = layer.Query(new QueryDef { Filter = "val >= 2" });
			Assert.Equal(2, cursor.RecordCount);
			Assert.True(cursor.MoveFirst());
			Feature feature = cursor.GetFeature();
			Assert.Equal("b", feature.GetFieldValue("name"));
			Assert.Equal(2.0, feature.GetFieldValue("val"));
			Assert.Equal(11, ((GeoPoint)feature.GetGeometry()).Point.X);
			Assert.True(cursor.MoveNext());
			// Moving past the last record returns false and sets IsEOF.
			Assert.False(cursor.MoveNext());
			Assert.True(cursor.IsEOF);
			// A filter SQLite cannot evaluate gives no cursor
			Assert.Null(layer.Query(new QueryDef { Filter = "nosuchfield = 1" }));
		}

		[Fact]
		public void UniqueValuesAndExtremesComeFromTheField()
		{
			Project project = new Project();
			project.Create(Path.Combine(dir, "stats.emp"));
			VectorLayer layer = CreatePointLayer(project);
			// The duplicate a counts once. val ranges from 1 to 3, and an unknown field gives
			// false.
			Assert.Equal(new[] { "a", "b" }, layer.CalculateUniqueValues("name"));
			double min = 0, max = 0;
			Assert.True(layer.CalculateExtremum("val", ref min, ref max));
			Assert.Equal(1, min);
			Assert.Equal(3, max);
			Assert.False(layer.CalculateExtremum("missing", ref min, ref max));
		}

		[Fact]
		public void DrawPointClickAddsAFeatureAtTheClickedPositionAndUndoRemovesIt()
		{
			Project project = new Project();
			project.Create(Path.Combine(dir, "draw.emp"));
			VectorLayer layer = CreatePointLayer(project);
			using (ClickableMapView view = new ClickableMapView())
			{
				Assert.True(view.Attach(project));
				// ViewEntire fits the layer to the view before the click. DPToMP then turns the
				// clicked pixel into the map point the new feature must have, to 9 decimals.
				view.ViewEntire();
				Assert.True(view.SetEditLayer("pts"));
				view.SetAction(MapAction.EditAdd);
				view.Click(40, 30);
				Point2D expected = view.DPToMP(new System.Drawing.Point(40, 30));
				DataCursor cursor = layer.Query(new QueryDef());
				Assert.Equal(4, cursor.RecordCount);
				cursor.MoveLast();
				Point2D drawn = ((GeoPoint)cursor.GetFeature().GetGeometry()).Point;
				Assert.Equal(expected.X, drawn.X, 9);
				Assert.Equal(expected.Y, drawn.Y, 9);
				// Undo takes the added point away and Redo puts it back, so the count goes to 3
				// and then to 4 records.
				Assert.True(view.OnUndo());
				Assert.Equal(3, layer.Query(new QueryDef()).RecordCount);
				Assert.True(view.OnRedo());
				Assert.Equal(4, layer.Query(new QueryDef()).RecordCount);
			}
		}

		[Fact]
		public void CoordSysFromWktReportsItsSpheroidAndPredefinedZonesTheirParameters()
		{
			GeoCoordSys geo = CoordSysFactory.CreateGeoCoordSys("GEOGCS[\"GCS_Beijing_1954\",DATUM[\"D_Beijing_1954\"," +
				"SPHEROID[\"Krasovsky_1940\",6378245.0,298.3]],PRIMEM[\"Greenwich\",0.0],UNIT[\"Degree\",0.0174532925199433]]");
			Assert.Equal("Krasovsky_1940", geo.SPHEROID);
			// Flatten is the flattening itself, the reciprocal of the 298.3 written in the WKT.
			Assert.Equal(6378245.0, geo.Axis);
			Assert.Equal(1 / 298.3, geo.Flatten, 12);
			string prj = Path.Combine(dir, "geo.prj");
			Assert.True(geo.SaveAsPrj(prj));
			Assert.Equal(geo, CoordSysFactory.CreateCoordSysFromPrj(prj));

			PrjCoordSys zone = CoordSysFactory.CreatePrjCoordSys(PrjCoordSysID.Beijing_1954_GK_Zone_20);
			Assert.Equal("Beijing_1954_GK_Zone_20", zone.PROJCS);
			Assert.Equal(117, zone.PrjParams.CentralMeridian);
			// The zone number stands in front of the 500000 false easting: 20 x 1000000 + 500000.
			Assert.Equal(20500000, zone.PrjParams.FalseEasting);
			Assert.Equal("GCS_Beijing_1954", zone.GeoCoordSys.GEOGCS);
			// Text that is not a coordinate system gives null.
			Assert.Null(CoordSysFactory.CreateGeoCoordSys("no such system"));
		}

		[Fact]
		public void RectifyResidualsOfAnAffineFit()
		{
			// Targets are 2 * original + (10, 20), but the last x is off by 0.4. On the four corners of a
			// square the affine fit spreads that error as -/+ 0.4 / 4 (the corners' interaction contrast).
			Point2D[] original = { new Point2D(0, 0), new Point2D(1, 0), new Point2D(0, 1), new Point2D(1, 1) };
			Point2D[] target = { new Point2D(10, 20), new Point2D(12, 20), new Point2D(10, 22), new Point2D(12.4, 22) };
			Rectify rectify = new Rectify();
			Assert.True(rectify.SetContrlPoints(original, target));
			// sctLinear is the affine fit. Each residual has size 0.1 and only in x, so each
			// point's RMS is 0.1. dOffsetX is the raw shift, for example 12.4 - 1 = 11.4 for the
			// last point.
			RectifyError[] errors = rectify.GetErrors(RectifyMethod.sctLinear);
			double[] expected = { -0.1, 0.1, 0.1, -0.1 };
			for (int i = 0; i < 4; i++)
			{
				Assert.Equal(expected[i], errors[i].dResidualX, 9);
				Assert.Equal(0, errors[i].dResidualY, 9);
				Assert.Equal(0.1, errors[i].dRMS, 9);
				Assert.Equal(target[i].X - original[i].X, errors[i].dOffsetX, 9);
			}
			// A second-order fit needs six points
			Assert.Null(rectify.GetErrors(RectifyMethod.sctSquare));
		}

		[Fact]
		public void LicenceCallsRefuse()
		{
			// Every licence call refuses: no check, registration or trial query succeeds.
			string device = API.GetDevice(1);
			Assert.False(API.CheckLicense("user", device, "key"));
			Assert.False(API.RegisterForRuntime("user", device, "key"));
			Assert.Equal(LicenseState.NoLicense, API.GetLicState());
			string user;
			int begin, end;
			Assert.False(API.GetTrialLicInfo(out user, out begin, out end));
		}
	}
}
