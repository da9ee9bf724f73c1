/*
 * Drives the program's Tools and layout jobs against real files in a per-test folder: layout
 * editors, coordinate conversion, coordinate system editing, the data dictionary, Excel import of
 * navigation points, KML export, track export and printing. Most tests first build a project
 * through NewProject and AddLayer. They then either fill a form's controls and click its buttons,
 * or call the worker classes the handlers use, and read the written files back to check them.
 * Private handlers are reached by reflection through Call. A rise of one in messages.Count marks
 * an input the form is expected to refuse. Shift computes conversion results independently, so the
 * converter's numbers are compared with a separate calculation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using JalvoVik.Objects;
using MilaVo;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using FieldInfo = JalvoVik.Objects.FieldInfo;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
	// The jobs of the Tools and layout tabs, run through MilaVo's own classes as mainFrm's handlers call them.
	public class ToolsJobsTests : FormTests
	{
		public ToolsJobsTests() : base("tools-")
		{
		}

		/// <summary>
		/// Finds a non-public instance method by name alone, so an overloaded name would make
		/// GetMethod throw AmbiguousMatchException, and a missing one gives a null that fails on
		/// Invoke; void handlers return null.
		/// </summary>
		private static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}

		/// <summary>
		/// Every test's project is p.emp in the test folder, and one test reopens it by that path
		/// after closing it; the assertion stops the test before any layer is added to a project
		/// that failed to create.
		/// </summary>
		private Project NewProject()
		{
			Project project = new Project();
			Assert.True(project.Create(Path.Combine(dir, "p.emp")));
			return project;
		}

		// A WGS 1984 layer of points, or of one line through them
		private VectorLayer AddLayer(Project project, string name, bool line, params Point2D[] points)
		{
			// The layer file is name.emd in the test folder, and later steps load pts.emd and
			// road.emd by exactly that path.
			VectorLayer layer = (VectorLayer)project.Map.CreateLayer(line ? GeometryType.GeoLine : GeometryType.GeoPoint, Path.Combine(dir, name + ".emd"));
			// This WGS 1984 system is the source ellipsoid that the conversion test's expected
			// values start from (a 6378137, f 1/298.257223563).
			layer.CoordSys = CoordSysFactory.CreateGeoCoordSys(GeoCoordSysID.GCS_WGS_1984);
			layer.AddField(new FieldInfo { strName = "name", nType = FieldType.Text, strDescription = "label" });
			DataCursor cursor = layer.Query(new QueryDef());
			// For a line, one GeoLine holds all the points, so two points give one feature; for
			// points, each point becomes its own feature, so two points give two.
			Geometry[] shapes = line ? new Geometry[] { new GeoLine() } : points.Select(p => (Geometry)new GeoPoint { Point = p }).ToArray();
			if (line) ((GeoLine)shapes[0]).Create(points);
			for (int i = 0; i < shapes.Length; i++)
			{
				Feature feature = new Feature();
				feature.PrepareField(cursor);
				feature.SetGeometry(shapes[i]);
				// Each feature is labelled name plus its index, e.g. road0, which the KML
				// description is later searched for.
				feature.SetFieldValue("name", name + i);
				// A result of zero or less from AddFeature is taken as a failed insert.
				Assert.True(cursor.AddFeature(feature) > 0);
			}
			layer.Save();
			return layer;
		}

		/// <summary>
		/// Collects every vertex of every feature in cursor order, so a two-point layer and a
		/// two-vertex line both yield two points.
		/// </summary>
		private static Point2D[] Points(VectorLayer layer)
		{
			List<Point2D> points = new List<Point2D>();
			DataCursor cursor = layer.Query(new QueryDef());
			for (cursor.MoveFirst(); !cursor.IsEOF; cursor.MoveNext())
				points.AddRange(cursor.GetFeature().GetGeometry().Points);
			return points.ToArray();
		}

		[Fact]
		public void LayoutEditorsPlaceTitleScaleBarAndCompassAndThePaperFramesTheMap()
		{
			// The title, scale and compass editors each add one element, and the paper editor
			// reshapes the map frame; all of them act on the shared LayoutView.
			Project project = NewProject();
			AddLayer(project, "pts", false, new Point2D(114, 30), new Point2D(114.5, 30.5));
			using (Form host = new Form())
			{
				LayoutView view = new LayoutView();
				UCMappintTitle title = new UCMappintTitle();
				UCMappingScale scale = new UCMappingScale();
				UCCompass compass = new UCCompass();
				UCLayoutPaper paper = new UCLayoutPaper();
				host.Controls.AddRange(new Control[] { view, title, scale, compass, paper });
				host.Show();
				Assert.True(view.Attach(project));
				// as mainFrm.SetLayoutView links them
				title.layoutView = scale.layoutView = compass.layoutView = paper.layoutView = view;
				// Runs after the editors are linked to the view, since it loads from the view's
				// layout.
				paper.LoadLayoutPaper();
				// Single throws when a type is missing or present twice, so each lookup also
				// proves the editors add their element only once.
				Func<LayoutElementType, LayoutElement> element = type => Enumerable.Range(0, view.MapLayout.LayoutElementCount)
					.Select(i => view.MapLayout.GetLayoutElementAt(i)).Single(e => e.Type == type);
				Func<string> types = () => string.Join(",", Enumerable.Range(0, view.MapLayout.LayoutElementCount).Select(i => view.MapLayout.GetLayoutElementAt(i).Type));

				Get<Control>(title, "txtTitleContent").Text = "Roads";
				// A font size of 0 is expected to be refused with one message and to add no title.
				Get<ComboBox>(title, "cbxFontSize").Text = "0";
				Click(title, "btnXOK");
				Assert.Equal(1, messages.Count);
				Assert.Equal("LayoutPaper,LayoutMap", types());
				Get<ComboBox>(title, "cbxFontSize").Text = "40";
				Get<CheckBox>(title, "cbxBold").Checked = true;
				Click(title, "btnXOK");
				LayoutArtText text = (LayoutArtText)element(LayoutElementType.LayoutArtText);
				Rectangle2D page = view.MapLayout.LayoutPaper.Bounds;
				// The title is expected centred near the bottom: left is (page width − 200) / 2 in
				// integer division, e.g. a page 2100 wide gives 950; bottom is page height − 100;
				// size 200 by 40, matching the font size.
				Assert.Equal(new[] { (int)(page.Width - 200) / 2, page.Height - 100, 200, 40 }, new[] { text.Bounds.Left, text.Bounds.Bottom, text.Bounds.Width, text.Bounds.Height });
				Assert.True(text.Style.bBold);

				// Style index 2 is expected to give RailWayStyle and compass index 1
				// ArrowInsideCircleStyle.
				Get<ComboBox>(scale, "cbxExScaleStyle").SelectedIndex = 2;
				Click(scale, "btnXOK");
				Get<ComboBox>(compass, "cbxExCompassStyle").SelectedIndex = 1;
				Click(compass, "buttonX1");
				Assert.Equal(ScaleType.RailWayStyle, ((LayoutScale)element(LayoutElementType.LayoutScale)).ScaleType);
				Assert.Equal(DirectionType.ArrowInsideCircleStyle, ((LayoutDirection)element(LayoutElementType.LayoutDirection)).DirectionType);

				// A3 landscape with margins: the map frame is the page less the margins, and the compass moves into its upper right corner
				Get<ComboBox>(paper, "cbxPapers").SelectedItem = PaperFormat.EM_DMPAPER_A3.ToString();
				Get<RadioButton>(paper, "rBtnTransverse").Checked = true;
				Get<Control>(paper, "txtLeft").Text = "10";
				Get<Control>(paper, "txtMarginTop").Text = "20";
				// A negative right margin is expected to be refused with a second message before
				// 30 is accepted.
				Get<Control>(paper, "txtRight").Text = "-30";
				Get<Control>(paper, "txtMarginBottom").Text = "40";
				Click(paper, "btnXOK");
				Assert.Equal(2, messages.Count);
				Get<Control>(paper, "txtRight").Text = "30";
				Click(paper, "btnXOK");
				page = view.MapLayout.LayoutPaper.Bounds;
				Rectangle2D map = view.MapLayout.LayoutMap.Bounds;
				Assert.Equal(PaperFormat.EM_DMPAPER_A3, view.MapLayout.LayoutPaper.PaperFormat);
				Assert.False(view.MapLayout.LayoutPaper.IsPortrait);
				Assert.True(page.Width > page.Height);
				// Top is the page top minus 20 and bottom the page bottom plus 40, so layout Y
				// grows upward here; left and right move inward by 10 and 30.
				Assert.Equal(new[] { page.Left + 10, page.Top - 20, page.Right - 30, page.Bottom + 40 }, new[] { map.Left, map.Top, map.Right, map.Bottom });
				Rectangle2D arrow = element(LayoutElementType.LayoutDirection).Bounds;
				// The compass is pinned to the map frame's upper right corner once the frame
				// shrinks.
				Assert.Equal(new[] { map.Right, map.Top }, new[] { arrow.Right, arrow.Top });
				// Element order follows the order the editors added them.
				Assert.Equal("LayoutPaper,LayoutMap,LayoutArtText,LayoutScale,LayoutDirection", types());

				// A fresh title editor reads the title back; the editors remove theirs
				UCMappintTitle title2 = new UCMappintTitle { layoutView = view };
				host.Controls.Add(title2);
				// A new editor on the same view is expected to fill its boxes from the existing
				// title.
				title2.LoadTitleStyle();
				Assert.Equal(new[] { "Roads", "40" }, new[] { Get<Control>(title2, "txtTitleContent").Text, Get<ComboBox>(title2, "cbxFontSize").Text });
				Click(title2, "btnXRemove");
				Click(compass, "btnXRemove");
				Click(scale, "btnXRemove");
				// After the three removals only the paper and map frame are left.
				Assert.Equal("LayoutPaper,LayoutMap", types());
			}
		}

		// Own calculation: geodetic to geocentric, translation and scale difference (ppm), back to geodetic on the target spheroid
		private static double[] Shift(Point2D point, double a1, double f1, double a2, double f2, double tx, double ty, double tz, double ppm)
		{
			// e1 is the first eccentricity squared, f(2 − f); for WGS 1984 that is about
			// 0.00669438. k is 1 + ppm·1e-6, so 2 ppm gives 1.000002. n is the prime vertical
			// radius of curvature at the latitude, and height is taken as zero.
			double e1 = f1 * (2 - f1), p = point.Y * Math.PI / 180, l = point.X * Math.PI / 180, k = 1 + ppm * 1e-6;
			double n = a1 / Math.Sqrt(1 - e1 * Math.Sin(p) * Math.Sin(p));
			// Scale multiplies the geocentric vector before the translation is added.
			double x = tx + k * n * Math.Cos(p) * Math.Cos(l), y = ty + k * n * Math.Cos(p) * Math.Sin(l), z = tz + k * n * (1 - e1) * Math.Sin(p);
			// The latitude starts from atan2(z, r(1 − e2)) and is refined by the standard
			// fixed-point step; 20 rounds settle it far below the 8-decimal comparison. Height on
			// the target spheroid is dropped.
			double e2 = f2 * (2 - f2), r = Math.Sqrt(x * x + y * y), q = Math.Atan2(z, r * (1 - e2));
			for (int i = 0; i < 20; i++)
				q = Math.Atan2(z + e2 * a2 / Math.Sqrt(1 - e2 * Math.Sin(q) * Math.Sin(q)) * Math.Sin(q), r);
			return new[] { Math.Atan2(y, x) * 180 / Math.PI, q * 180 / Math.PI };
		}

		[Fact]
		public void CoordConverterTakesPointAndLineLayersIntoTheChosenSystemWithTheSevenParameters()
		{
			Project project = NewProject();
			Point2D[] points = { new Point2D(114, 30), new Point2D(116.5, 39.9) };
			AddLayer(project, "pts", false, points);
			AddLayer(project, "road", true, points);
			// Closed so the converter works on the saved .emd files.
			project.Close();
			string target = Path.Combine(dir, "out");
			Directory.CreateDirectory(target);
			using (FrmCoordConverter frm = new FrmCoordConverter())
			{
				frm.Show();
				// With no source files the run is expected to be refused with one message.
				Click(frm, "btnConverter");
				Assert.Equal(1, messages.Count);
				ListView files = Get<ListView>(frm, "lsvSrcFile");
				files.Items.Add(Path.Combine(dir, "pts.emd"));
				files.Items.Add(Path.Combine(dir, "road.emd"));
				Get<Control>(frm, "txtAimPath").Text = target;
				// The target system is chosen in the coordinate system dialog
				WhenShown<FrmCreateCoordSys>(coords =>
				{
					AdvTree tree = Get<AdvTree>(coords, "prjAdvTree");
					// Nodes[1] holds the geographic systems; the node click handler is then run by
					// reflection with null event arguments after the selection is set.
					tree.SelectedNode = tree.Nodes[1].Nodes.Cast<Node>().Single(n => n.Text == "GCS_Beijing_1954");
					Call(coords, "prjAdvTree_NodeClick", tree, null);
					Click(coords, "btnOK");
				});
				Click(frm, "btnCoords");
				Assert.Equal("GCS_Beijing_1954", Get<Control>(frm, "txtCoords").Text);
				// With rotations left empty, the expected values use only the three translations
				// and the 2 ppm scale.
				Get<ComboBox>(frm, "cmbType").SelectedIndex = 2;
				Get<Control>(frm, "txtTranslateX").Text = "-30";
				Get<Control>(frm, "txtTranslateY").Text = "120";
				Get<Control>(frm, "txtTranslateZ").Text = "60";
				Get<Control>(frm, "txtScale").Text = "2";
				Click(frm, "btnConverter");
				// Waits up to 300 × 50 ms, pumping UI events, until the result box has at least
				// four lines and no Temp.emp remains in the target folder.
				for (int i = 0; i < 300 && (Get<RichTextBox>(frm, "richTxtResult").Lines.Length < 4 || File.Exists(Path.Combine(target, "Temp.emp"))); i++)
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
				// A successful run adds no message to the earlier one.
				Assert.Equal(1, messages.Count);
			}
			Project result = new Project();
			Assert.True(result.Create(Path.Combine(dir, "check.emp")));
			foreach (string name in new[] { "pts", "road" })
			{
				VectorLayer layer = (VectorLayer)result.Map.AddLayer(Path.Combine(target, name + ".emd"));
				Assert.Equal("GCS_Beijing_1954", ((GeoCoordSys)layer.CoordSys).GEOGCS);
				Point2D[] converted = Points(layer);
				Assert.Equal(2, converted.Length);
				for (int i = 0; i < 2; i++)
				{
					// From WGS 1984 to the Beijing 1954 ellipsoid (a 6378245, f 1/298.3), with
					// shifts −30, 120, 60 m and 2 ppm, compared to 8 decimals.
					double[] expected = Shift(points[i], 6378137, 1 / 298.257223563, 6378245, 1 / 298.3, -30, 120, 60, 2);
					Assert.Equal(expected[0], converted[i].X, 8);
					Assert.Equal(expected[1], converted[i].Y, 8);
				}
			}
			result.Close();
		}

		[Fact]
		public void CoordSysIsChosenEditedGivenToTheLayersAndItsPrjWrittenAndReadBack()
		{
			Project project = NewProject();
			// Metre-sized coordinates, since the layers end up in a projected system.
			AddLayer(project, "pts", false, new Point2D(500000, 3300000), new Point2D(510000, 3310000));
			AddLayer(project, "road", true, new Point2D(500000, 3300000), new Point2D(510000, 3310000));
			using (FrmCreateCoordSys frm = new FrmCreateCoordSys())
			{
				frm.Show();
				AdvTree tree = Get<AdvTree>(frm, "prjAdvTree");
				// A geographic system keeps its own flattening, not the ellipsoid list's rounded one; its narrower form still shows OK
				tree.SelectedNode = tree.Nodes[1].Nodes.Cast<Node>().Single(n => n.Text == "GCS_WGS_1984");
				Call(frm, "prjAdvTree_NodeClick", tree, null);
				bool okShown = false;
				WhenShown<FrmEditCoordSys>(edit =>
				{
					// The OK button must lie wholly inside the edit dialog's client area.
					okShown = edit.ClientRectangle.Contains(Get<Control>(edit, "btnOk").Bounds);
					Click(edit, "btnOk");
				});
				Click(frm, "btnEditPrj");
				Assert.True(okShown);
				Assert.Equal(CoordSysFactory.CreateGeoCoordSys(GeoCoordSysID.GCS_WGS_1984).Flatten, ((GeoCoordSys)frm.CoordSys).Flatten);
				// Nodes[2] holds projected systems grouped by datum.
				tree.SelectedNode = tree.Nodes[2].Nodes.Cast<Node>().Single(n => n.Text == "Beijing_1954").Nodes.Cast<Node>().Single(n => n.Text == "Beijing_1954_GK_Zone_20");
				Call(frm, "prjAdvTree_NodeClick", tree, null);
				WhenShown<FrmEditCoordSys>(edit =>
				{
					// Gauss–Krüger 6° zone 20 has central meridian 6·20 − 3 = 117.
					Assert.Equal("117", Get<Control>(edit, "txtCenMer").Text);
					// A blank projection name is expected to be refused; this is the one message
					// checked after the dialog closes.
					Get<Control>(edit, "txtPrjName").Text = " ";
					Click(edit, "btnOk");
					Get<Control>(edit, "txtPrjName").Text = "Beijing_1954_GK_CM_120";
					Get<Control>(edit, "txtCenMer").Text = "120";
					Get<Control>(edit, "txtPrjFalseEast").Text = "20500000";
					Click(edit, "btnOk");
				});
				Click(frm, "btnEditPrj");
				Assert.Equal(1, messages.Count);
				// as the project menu's "import projection" gives it to every layer
				for (int i = 0; i < project.Map.LayerCount; i++)
				{
					project.Map.GetLayer(i).CoordSys = frm.CoordSys;
					project.Map.GetLayer(i).Save();
				}
			}
			// Export one layer's .prj, and import it into the other (the layer menu's handlers)
			string prj = Path.Combine(dir, "cm120.prj");
			Assert.True(project.Map.GetLayer("pts").CoordSys.SaveAsPrj(prj));
			Assert.Contains("120", File.ReadAllText(prj));
			Layer road = project.Map.GetLayer("road");
			// Set to WGS 1984 first so that only the imported .prj can give the road layer its
			// projected system.
			road.CoordSys = CoordSysFactory.CreateGeoCoordSys(GeoCoordSysID.GCS_WGS_1984);
			road.CoordSys = CoordSysFactory.CreateCoordSysFromPrj(prj);
			road.Save();
			project.Save();
			project.Close();
			// Reopening from disk proves both layers' systems were saved, not just held in memory.
			Assert.True(project.Open(Path.Combine(dir, "p.emp")));
			foreach (string name in new[] { "pts", "road" })
			{
				PrjCoordSys coordSys = (PrjCoordSys)project.Map.GetLayer(name).CoordSys;
				// Axis 6378245 comes from the Beijing 1954 ellipsoid carried through the edit.
				Assert.Equal(new[] { 120.0, 20500000, 6378245 }, new[] { coordSys.PrjParams.CentralMeridian, coordSys.PrjParams.FalseEasting, coordSys.GeoCoordSys.Axis });
				Assert.Equal("Beijing_1954_GK_CM_120", coordSys.PROJCS);
			}
			project.Close();
		}

		[Fact]
		public void DataDictionaryOfTheProjectHoldsItsLayersAndFieldsAndReadsBack()
		{
			Project project = NewProject();
			AddLayer(project, "pts", false, new Point2D(114, 30), new Point2D(114.5, 30.5));
			VectorLayer road = AddLayer(project, "road", true, new Point2D(114, 30), new Point2D(114.5, 30.5));
			// Added after AddLayer saved, so the dictionary reads fields from the live layer.
			road.AddField(new FieldInfo { strName = "width", nType = FieldType.Double, strDefaultValue = "3.5", strDescription = "m", strSelections = "3.5,7" });
			// as the Tools tab's "export data dictionary" on the project node: CreateDB copies Config/ProjectTemple.db beside the program
			CMapEvent mapEvent = new CMapEvent { Project = project };
			List<CLayerConfigInfo> infos = new List<CLayerConfigInfo>();
			Assert.True(mapEvent.GetProjectInfo(ref infos));
			// The name derived from p.emp is expected to be "p", giving p.ddic.
			string ddic = Path.Combine(dir, mapEvent.GetProjectName(project.Path) + ".ddic");
			Assert.EndsWith("p.ddic", ddic);
			// The dictionary is written into a copy of the template database taken from the source
			// tree beside the run folder.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../MilaVo/Config/ProjectTemple.db"), ddic);
			CSqliteData data = new CSqliteData();
			foreach (CLayerConfigInfo info in infos)
				data.WriteLayerInfoToDB(info, ddic);

			// The dictionary screen imports it back
			List<CLayerConfigInfo> read = new List<CLayerConfigInfo>();
			data.GetLayerInfoFromDB(ref read, ddic);
			// Layers come back in project order and fields in the order they were added.
			Assert.Equal(new[] { "pts:GeoPoint:name", "road:GeoLine:name,width" }, read.Select(l => l.LayerName + ":" + l.LayerType + ":" + string.Join(",", l.FieldInfos.Select(f => f.strName))));
			FieldInfo width = read[1].FieldInfos[1];
			Assert.Equal(new object[] { FieldType.Double, "3.5", "m", "3.5,7" }, new object[] { width.nType, width.strDefaultValue, width.strDescription, width.strSelections });

			// A second layer of the same name is refused by the dictionary's layer dialog
			using (FrmCreateLayer frm = new FrmCreateLayer { LayerInfos = read })
			{
				frm.Show();
				Get<Control>(frm, "txtLayerName").Text = "road";
				Get<ComboBox>(frm, "cmbLayerType").SelectedIndex = 0;
				Click(frm, "btnOk");
				Assert.Equal(1, messages.Count);
				Assert.NotEqual(DialogResult.OK, frm.DialogResult);
			}
		}

		/// <summary>
		/// Writes an .xls workbook with every value as a string cell; a null entry leaves its cell
		/// absent.
		/// </summary>
		private static void WriteXls(string path, params string[][] rows)
		{
			HSSFWorkbook book = new HSSFWorkbook();
			ISheet sheet = book.CreateSheet("points");
			for (int r = 0; r < rows.Length; r++)
			{
				IRow row = sheet.CreateRow(r);
				for (int c = 0; c < rows[r].Length; c++)
					if (rows[r][c] != null)
						row.CreateCell(c).SetCellValue(rows[r][c]);
			}
			using (FileStream file = File.Create(path))
				book.Write(file);
		}

		[Fact]
		public void NavigationPointsFromAnExcelSheetBecomeAPointLayer()
		{
			Project project = NewProject();
			AddLayer(project, "pts", false, new Point2D(114, 30), new Point2D(114.5, 30.5));
			// Set so the form adds the new layer to this project, where it is looked up
			// afterwards.
			SysMana.ProjectManager = project;
			string xls = Path.Combine(dir, "nav.xls");
			// The second row is in degrees, minutes and seconds: 39°54′36″ is 39 + 54/60 + 36/3600
			// = 39.91, and 116°23′24″ is 116.39.
			WriteXls(xls, new[] { "name", "lat", "lon", "h" }, new[] { "gate", "30.5", "114.25", "12" }, new[] { "well", "39°54′36″", "116°23′24″", "40.5" });
			using (FrmExcelToEmd frm = new FrmExcelToEmd())
			{
				frm.Show();
				Get<RadioButton>(frm, "chbFile").Checked = true;
				Get<Control>(frm, "txtPath").Text = xls;
				// Fills the column boxes from the workbook's header row.
				Call(frm, "InitializeLonLatCmb", xls);
				// Without chosen columns the import is expected to give one message.
				Click(frm, "btnOk");
				Assert.Equal(1, messages.Count);
				// X is read from cmbLon, the box labelled for the longitude column
				Assert.Equal("Longitude column:", Get<Control>(frm, "labelX2").Text);
				// Indices 1, 2 and 3 pick the lat, lon and h columns of the header row.
				Get<ComboBox>(frm, "cmbLat").SelectedIndex = 1;
				Get<ComboBox>(frm, "cmbLon").SelectedIndex = 2;
				Get<ComboBox>(frm, "cmbVer").SelectedIndex = 3;
				// clicking the mode that is already chosen keeps the file and its columns
				Get<RadioButton>(frm, "chbFile").PerformClick();
				Click(frm, "btnOk");
				Assert.Equal(2, messages.Count);
			}
			VectorLayer nav = (VectorLayer)project.Map.GetLayer("nav");
			// The h column makes the points carry Z, so the layer is GeoPoint6D.
			Assert.Equal(GeometryType.GeoPoint6D, nav.GeometryType);
			Assert.True(File.Exists(Path.Combine(dir, "nav.emd")));
			List<string> read = new List<string>();
			DataCursor cursor = nav.Query(new QueryDef());
			for (cursor.MoveFirst(); !cursor.IsEOF; cursor.MoveNext())
			{
				Point6D p = ((GeoPoint6D)cursor.GetFeature().GetGeometry()).Point;
				// X and Y are rounded to 6 places to absorb the DMS conversion; Z is compared as
				// stored.
				read.Add(cursor.GetFeature().GetFieldStringValue("name") + " " + Math.Round(p.X, 6) + " " + Math.Round(p.Y, 6) + " " + p.Z);
			}
			Assert.Equal(new[] { "gate 114.25 30.5 12", "well 116.39 39.91 40.5" }, read);
		}

		[Fact]
		public void KmlIsWrittenFromLayersAndFromAnExcelSheet()
		{
			Project project = NewProject();
			Point2D[] points = { new Point2D(114, 30), new Point2D(114.5, 30.5) };
			AddLayer(project, "pts", false, points);
			AddLayer(project, "road", true, points);
			project.Close();
			using (FrmToKml frm = new FrmToKml())
			{
				frm.Show();
				// With nothing to convert the form is expected to give one message.
				Click(frm, "btnConvert");
				Assert.Equal(1, messages.Count);
			}
			// as the form's Convert: layer files in list order, each feature in its own style; then a sheet's rows as one line
			XNamespace k = "http://www.opengis.net/kml/2.2";
			string kml = Path.Combine(dir, "layers.kml");
			Assert.True(new CreateKmlFile().CreateFile(new List<string> { Path.Combine(dir, "pts.emd"), Path.Combine(dir, "road.emd") }, kml, 0));
			XElement[] folders = XDocument.Load(kml).Descendants(k + "Folder").ToArray();
			// One folder per layer file, named by it, in list order.
			Assert.Equal(new[] { "pts", "road" }, folders.Select(f => (string)f.Element(k + "name")));
			Assert.Equal(new[] { "114,30,0", "114.5,30.5,0" }, folders[0].Descendants(k + "Point").Select(p => p.Value.Trim()));
			Assert.Equal("#style1", folders[1].Descendants(k + "styleUrl").Single().Value);
			// Coordinates are split on any whitespace; each vertex reads lon,lat,height with
			// height 0.
			Assert.Equal(new[] { "114,30,0", "114.5,30.5,0" }, folders[1].Descendants(k + "LineString").Single().Value.Split(new[] { '\r', '\n', ' ' }, StringSplitOptions.RemoveEmptyEntries));
			// The description holds an HTML table with the feature's field values.
			Assert.Contains("<td>road0</td>", folders[1].Descendants(k + "description").Single().Value);

			string xls = Path.Combine(dir, "trip.xls");
			// a row with a blank cell before its coordinates still reads them from their columns
			WriteXls(xls, new[] { "name", "lat", "lon", "h" }, new[] { "a", "30.5", "114.25", "12" }, new[] { null, "30.75", "114.5", "20" });
			// Output 114.25,30.5,12 shows lon taken from column 2, lat from column 1 and height
			// from column 3.
			Assert.True(new CreateKmlFile().CreateFile(xls, kml, 2, 1, 3, 2));
			Assert.Equal(new[] { "114.25,30.5,12", "114.5,30.75,20" }, XDocument.Load(kml).Descendants(k + "LineString").Single().Value.Split(new[] { '\r', '\n', ' ' }, StringSplitOptions.RemoveEmptyEntries));
		}

		[Fact]
		public void NavigationTracksBesideTheProjectAreShownAndExportedToExcel()
		{
			Project project = NewProject();
			AddLayer(project, "pts", false, new Point2D(114, 30), new Point2D(114.5, 30.5));
			using (Form host = new Form())
			{
				MapView view = new MapView { Dock = DockStyle.Fill };
				host.Controls.Add(view);
				host.Show();
				Assert.True(view.Attach(project));
				// No NavTrack.db beside the project: nothing to export
				FormExportNavTrack empty = new FormExportNavTrack { project = project, mapview = view };
				empty.Show();
				Click(empty, "btnAllExport");
				Assert.Equal(1, messages.Count);
				empty.Close();

				// The handheld's track database, filled through the program's own writer
				DataBase db = new DataBase { dbFilePath = Path.Combine(dir, "NavTrack.db") };
				// Tables are created first so the track writer has somewhere to insert.
				db.ExecuteNonQuery("create table TrackName (Name varchar(50), GUID varchar(50), Remark varchar(50))");
				db.ExecuteNonQuery("create table TrackCoords (GUID varchar(50), Lon varchar(20), Lat varchar(20), RecordTime varchar(30))");
				NavTrackMana tracks = new NavTrackMana();
				tracks.SetNavTrackPath(db.dbFilePath);
				// The first argument is the key kept in each grid row's Tag, the second the name
				// shown; t3 gets no points and is expected not to be listed.
				tracks.AddTrack("t1", "north");
				tracks.AddTrack("t2", "south");
				tracks.AddTrack("t3", "unused");
				tracks.AddTrackPoint("t1", 114, 30, new DateTime(2026, 5, 1, 8, 0, 0));
				tracks.AddTrackPoint("t1", 114.2, 30.4, new DateTime(2026, 5, 1, 8, 5, 0));
				tracks.AddTrackPoint("t2", 113, 29, new DateTime(2026, 5, 2, 9, 0, 0));
				tracks.AddTrackPoint("t2", 113.5, 29.5, new DateTime(2026, 5, 2, 9, 5, 0));

				FormExportNavTrack frm = new FormExportNavTrack { project = project, mapview = view };
				frm.Show();
				DataGridView grid = Get<DataGridView>(frm, "dataGridView1");
				// Names are sorted because the grid's row order is not checked.
				Assert.Equal(new[] { "north", "south" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).OrderBy(n => n));
				int north = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Tag.ToString() == "t1").Index;
				// "View on map" draws the track and centres the map on it
				Call(frm, "dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(1, north));
				Assert.Equal(114.1, view.MapCenter.X, 6);
				Assert.Equal(30.2, view.MapCenter.Y, 6);
				Click(frm, "btnEndView");
				// After End view, removing "NavTrack" is expected to return 0.
				Assert.Equal(0, project.Map.TrackingLayer.RemoveElment("NavTrack"));

				// "Export all" as its handler writes it: one sheet per track
				DataSet all = new DataSet();
				foreach (DataGridViewRow row in grid.Rows)
					all.Tables.Add(tracks.ReadNavTrackDt(row.Tag.ToString(), row.Cells[0].Value.ToString()));
				string xls = Path.Combine(dir, "tracks.xls");
				// Each track's table becomes one sheet, here named after the track.
				Assert.True(new ExcelNavTrack().WriteAllNavTrackExcel(all, xls));
				HSSFWorkbook book;
				using (FileStream file = File.OpenRead(xls))
					book = new HSSFWorkbook(file);
				ISheet sheet = book.GetSheet("south");
				Assert.Equal(2, book.NumberOfSheets);
				// Row 0 holds the track name and rows 2 and 3 the longitudes as 8-decimal strings.
				Assert.Equal(new[] { "south", "113.00000000", "113.50000000" }, new[] { 0, 2, 3 }.Select(r => sheet.GetRow(r).GetCell(0).StringCellValue));
				Assert.Equal("29.50000000", sheet.GetRow(3).GetCell(1).StringCellValue);
				// LastCellNum is one past the last cell index, so the header row has cells 0 to 2.
				Assert.Equal(3, sheet.GetRow(1).LastCellNum);
				frm.Close();
			}
		}

		// A printer is a device: CUPS with its PDF printer "PDF" (printer-driver-cups-pdf) stands in for it and writes into ~/PDF
		[Fact]
		public void PrintingTheLayoutOnThePdfPrinterWritesAPdf()
		{
			Project project = NewProject();
			AddLayer(project, "pts", false, new Point2D(114, 30), new Point2D(114.5, 30.5));
			string pdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			// Returns an empty list while the output folder does not exist yet.
			Func<string[]> pdfs = () => Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir, "*.pdf") : new string[0];
			// The snapshot makes only a PDF that appears after printing count.
			string[] before = pdfs();
			int pages = 0;
			using (Form host = new Form())
			{
				LayoutView view = new LayoutView();
				host.Controls.Add(view);
				host.Show();
				Assert.True(view.Attach(project));
				LayoutPrintDocument document = new LayoutPrintDocument(view);
				document.PrinterSettings.PrinterName = "PDF";
				document.PrintPage += delegate { pages++; };
				document.Print();
			}
			GC.Collect();
			GC.WaitForPendingFinalizers();
			Assert.Equal(1, pages);
			string pdf = null;
			// Polls up to 200 × 100 ms for a PDF not in the snapshot.
			for (int i = 0; i < 200 && pdf == null; i++, Thread.Sleep(100))
				pdf = pdfs().Except(before).FirstOrDefault();
			Assert.NotNull(pdf);
			// A PDF file starts with the "%PDF" header.
			Assert.StartsWith("%PDF", File.ReadAllText(pdf));
			File.Delete(pdf);
		}
	}
}
