using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JalvoVik.Objects;
using MilaVo;
using Xunit;

namespace Tests
{
	// The map view, measuring, editing, query and rectify jobs of the main window, driven through CMapEvent,
	// CTypeConver and the forms as mainFrm's handlers join them, over the engine stand-in.
	public class MapEditJobsTests : FormTests
	{
		private readonly Project project = new Project();
		private readonly MouseView view = new MouseView { Size = new System.Drawing.Size(400, 300) };
		private readonly CMapEvent mapEvent = new CMapEvent();

		// The map view as the user drives it with the mouse
		private class MouseView : MapView
		{
			public void Drag(int x0, int y0, int x1, int y1)
			{
				OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
				OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0));
				OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
			}
			public void Click(int x, int y) { Drag(x, y, x, y); }
		}

		public MapEditJobsTests() : base("mapjobs-")
		{
			// As mainFrm's constructor and InitaialzeMapEvent join them
			Assert.True(project.Create(Path.Combine(dir, "jobs.emp")));
			view.Attach(project);
			SysMana.MapViewManager = view;
			SysMana.ProjectManager = project;
			mapEvent.MapView = view;
			mapEvent.Project = project;
		}

		public override void Dispose()
		{
			view.Dispose();
			base.Dispose();
		}

		private VectorLayer Layer(GeometryType type, string name)
		{
			return (VectorLayer)project.Map.CreateLayer(type, Path.Combine(dir, name + ".emd"));
		}

		private static List<Point6D> Points(params double[] xy)
		{
			List<Point6D> list = new List<Point6D>();
			for (int i = 0; i < xy.Length; i += 2)
				list.Add(CTypeConver.P2DToP6D(new Point2D(xy[i], xy[i + 1])));
			return list;
		}

		private static List<Geometry> Geometries(VectorLayer layer)
		{
			List<Geometry> list = new List<Geometry>();
			DataCursor cursor = layer.Query(new QueryDef());
			for (cursor.MoveFirst(); !cursor.IsEOF; cursor.MoveNext())
				list.Add(cursor.GetFeature().GetGeometry());
			return list;
		}

		// The control point table as ToolGridViewBtn_Click opens it on the named image layer
		private FrmImageRectify RectifyForm(string layerName, List<Point2D> points)
		{
			return new FrmImageRectify(layerName, ref points) { Project = project, MapView = view, AdvTree = new DevComponents.AdvTree.AdvTree() };
		}

		private void Select(VectorLayer layer)
		{
			project.Map.Selection.RemoveAll();
			project.Map.Selection.FromCursor(layer.Query(new QueryDef()));
		}

		private int AddSquare(VectorLayer layer, double x, double y, double size)
		{
			return mapEvent.CreateFeature(layer, mapEvent.CreateGeomerty(Points(x, y, x + size, y, x + size, y + size, x, y + size), CUserAction.USERACTION_ADD_REGION));
		}

		[Fact]
		public void DrawnPointsLinesAndRegionsTakeTheEditLayersDimension()
		{
			// EditDrawBtn picks the action by the layer's geometry type; a point is added on the click, a line or
			// region from the clicked points on the right click
			foreach (GeometryType type in new[] { GeometryType.GeoPoint3D, GeometryType.GeoLine6D, GeometryType.GeoRegion })
			{
				VectorLayer layer = Layer(type, type.ToString());
				CUserAction action = (CUserAction)Enum.Parse(typeof(CUserAction), "USERACTION_ADD_" + type.ToString().Substring(3).ToUpper());
				Geometry geo = mapEvent.CreateGeomerty(Points(0, 0, 10, 0, 10, 10), action);
				Assert.True(mapEvent.CreateFeature(layer, geo) > 0);
				Geometry stored = Geometries(layer).Single();
				Assert.Equal(type, stored.Type);
				Assert.Equal(type == GeometryType.GeoPoint3D ? 0 : 10, stored.Bounds.Right);
			}
			// Too few points for a line give no geometry, and no feature is stored
			Assert.Null(mapEvent.CreateGeomerty(Points(1, 1), CUserAction.USERACTION_ADD_LINE));
			Assert.Equal(-1, mapEvent.CreateFeature(Layer(GeometryType.GeoLine, "l2"), null));
		}

		[Fact]
		public void MovedDeletedAndUndoneFeaturesOnTheEditLayer()
		{
			VectorLayer layer = Layer(GeometryType.GeoRegion, "parcels");
			AddSquare(layer, 0, 0, 10);
			AddSquare(layer, 20, 0, 10);
			view.ViewByBounds(new Rectangle2D(-10, 30, 40, -20));
			Assert.True(view.SetEditLayer("parcels"));
			// EditMoveBtn: drag the selected first square by 20 pixels to the right
			project.Map.Selection.RemoveAll();
			project.Map.Selection.Layer = layer;
			project.Map.Selection.Add(layer.Query(new QueryDef()).GetID());
			view.SetAction(MapAction.EditMove);
			System.Drawing.Point p = view.MPToDP(new Point2D(5, 5));
			double dx = view.DPToMP(new System.Drawing.Point(p.X + 20, p.Y)).X - 5;
			view.Drag(p.X, p.Y, p.X + 20, p.Y);
			Assert.Equal(dx, Geometries(layer)[0].Bounds.Left, 9);
			Assert.True(view.OnUndo());
			Assert.Equal(0, Geometries(layer)[0].Bounds.Left, 9);
			// EditAddNoteBtn: a click on the bottom edge adds a vertex; EditMoveNoteBtn drags it down
			view.SetAction(MapAction.AddVertex);
			System.Drawing.Point edge = view.MPToDP(new Point2D(5, 0));
			view.Click(edge.X, edge.Y);
			Assert.Equal(6, Geometries(layer)[0].PointCount);
			view.SetAction(MapAction.EditVertex);
			view.Drag(edge.X, edge.Y, edge.X, edge.Y + 20);
			Assert.True(Geometries(layer)[0].Bounds.Bottom < -1);
			// EditDelNoteBtn (mainMV_MouseDown): the node found within 5 of the click is removed and written back
			DataCursor cursor = project.Map.Selection.ToCursor();
			Feature feature = cursor.GetFeature();
			Geometry geometry = feature.GetGeometry();
			Assert.Equal(-1, geometry.FindNode(new Point2D(5, 7), 5));
			Assert.True(geometry.DelNode(geometry.FindNode(view.DPToMP(new System.Drawing.Point(edge.X, edge.Y + 20)), 5)));
			feature.SetGeometry(geometry);
			cursor.SetFeature(feature);
			Assert.Equal(0, Geometries(layer)[0].Bounds.Bottom, 9);
			// EditDelBtn deletes the selection through CMapEvent.DelectFeature
			Select(layer);
			mapEvent.DelectFeature(project.Map.Selection.ToCursor());
			Assert.Empty(Geometries(layer));
		}

		[Fact]
		public void UnionClipAndIntersectAddTheirResultToTheSelectedLayer()
		{
			VectorLayer layer = Layer(GeometryType.GeoRegion, "areas");
			AddSquare(layer, 0, 0, 10);
			AddSquare(layer, 5, 0, 10);
			Select(layer);
			// EditUnionBtn: the 15 x 10 union is added after the two squares
			Assert.True(mapEvent.GeometryOperation(project.Map.Selection.ToCursor(), CGeoOperator.OPERATOR_UNION));
			Assert.Equal(150, Geometries(layer)[2].GetArea(null), 9);
			// EditClipBtn keeps the part of the first inside the second (5 x 10)
			Select(layer);
			Assert.True(mapEvent.GeometryOperation(project.Map.Selection.ToCursor(), CGeoOperator.OPERATOR_CLIP_GEO));
			Assert.Equal(50, Geometries(layer)[3].GetArea(null), 9);
			// EditInIntersectBtn (exactly two) keeps the overlap of the two: the first's right half
			project.Map.Selection.RemoveAll();
			project.Map.Selection.Layer = layer;
			DataCursor all = layer.Query(new QueryDef());
			all.MoveFirst(); project.Map.Selection.Add(all.GetID());
			all.MoveNext(); project.Map.Selection.Add(all.GetID());
			Assert.True(mapEvent.GeometryOperation(project.Map.Selection.ToCursor(), CGeoOperator.OPERATOR_INTERSECT));
			Rectangle2D cut = Geometries(layer)[4].Bounds;
			Assert.Equal(new[] { 5.0, 10.0 }, new[] { cut.Left, cut.Right });
			// Two squares that do not touch give no clip, and nothing is added
			VectorLayer apart = Layer(GeometryType.GeoRegion, "apart");
			AddSquare(apart, 0, 0, 1);
			AddSquare(apart, 5, 5, 1);
			Select(apart);
			Assert.False(mapEvent.GeometryOperation(project.Map.Selection.ToCursor(), CGeoOperator.OPERATOR_CLIP_GEO));
			Assert.Equal(2, Geometries(apart).Count);
		}

		[Fact]
		public void SplitCutsTheSelectedRegionInTwo()
		{
			VectorLayer layer = Layer(GeometryType.GeoRegion, "field");
			AddSquare(layer, 0, 0, 10);
			Select(layer);
			// The cut line as mainMV_MouseDown builds it from the clicked points (USERACTION_GEOOPERATOR)
			Geometry line = mapEvent.CreateGeomerty(Points(4, -1, 4, 11), CUserAction.USERACTION_GEOOPERATOR);
			Assert.True(mapEvent.GeometrySplit(project.Map.Selection.ToCursor(), line));
			List<Geometry> parts = Geometries(layer);
			Assert.Equal(3, parts.Count);
			Assert.Equal(new[] { 40.0, 60.0 }, parts.Skip(1).Select(g => Math.Round(g.GetArea(null), 9)).OrderBy(a => a));
			// A line that misses the region splits nothing
			Select(layer);
			Assert.False(mapEvent.GeometrySplit(project.Map.Selection.ToCursor(), mapEvent.CreateGeomerty(Points(20, 0, 20, 5), CUserAction.USERACTION_GEOOPERATOR)));
		}

		[Fact]
		public void TypeConversionsBuildTheTargetLayersGeometryFromTheSelection()
		{
			VectorLayer points = Layer(GeometryType.GeoPoint, "pts");
			foreach (Point6D p in Points(0, 0, 4, 0, 4, 3))
				mapEvent.CreateFeature(points, new GeoPoint { Point = CTypeConver.P6DToP2D(p) });
			VectorLayer lines = Layer(GeometryType.GeoLine, "lines");
			VectorLayer regions = Layer(GeometryType.GeoRegion6D, "regions");
			VectorLayer points2 = Layer(GeometryType.GeoPoint3D, "pts3d");
			Select(points);
			mapEvent.PointToLine(project.Map.Selection, "lines");
			Assert.Equal(7, Geometries(lines).Single().GetLength(null), 9);
			Select(points);
			mapEvent.PointToRegion(project.Map.Selection, "regions");
			Assert.Equal(6, Geometries(regions).Single().GetArea(null), 9);
			Select(lines);
			mapEvent.LineToRegion(project.Map.Selection, "regions");
			Assert.Equal(2, Geometries(regions).Count);
			Select(lines);
			mapEvent.LineToPoint(project.Map.Selection, "pts3d");
			Assert.Equal(3, Geometries(points2).Count);
			// A region's point list ends with its first point again, as CMapEvent.GetPoints reads it
			VectorLayer square = Layer(GeometryType.GeoRegion, "square");
			mapEvent.CreateFeature(square, mapEvent.CreateGeomerty(Points(0, 0, 10, 0, 10, 10, 0, 10, 0, 0), CUserAction.USERACTION_ADD_REGION));
			Select(square);
			mapEvent.RegionToLine(project.Map.Selection, "lines");
			Assert.Equal(30, Geometries(lines)[1].GetLength(null), 9);
			Select(square);
			mapEvent.RegionToPoint(project.Map.Selection, "pts3d");
			Assert.All(Geometries(points2), g => Assert.Equal(GeometryType.GeoPoint3D, g.Type));
			Assert.Equal(new[] { 0.0, 10, 10, 0 }, Geometries(points2).Skip(3).Select(g => g.Bounds.Left));
			// Two points are too few for a region: refused with the code's message, nothing added
			project.Map.Selection.RemoveAll();
			project.Map.Selection.Layer = points;
			project.Map.Selection.Add(points.Query(new QueryDef()).GetID());
			mapEvent.PointToRegion(project.Map.Selection, "regions");
			Assert.Equal(2, Geometries(regions).Count);
			Application.DoEvents();
			Assert.Contains(messages, m => m.Contains("at least three"));
		}

		[Fact]
		public void MeasuredLengthAreaAndAngleShowInTheChosenUnits()
		{
			// The unit combos as mainFrm_Load fills them; the handlers store the chosen text in CGlobalVariables
			DevComponents.DotNetBar.ComboBoxItem lengthUnits = new DevComponents.DotNetBar.ComboBoxItem();
			CFillComboBox.FillLengthUnitComboBox(lengthUnits);
			VectorLayer layer = Layer(GeometryType.GeoPoint, "any");
			// mainMV_MouseDown: three clicks of a length measurement, 300 m then 400 m
			Geometry line = mapEvent.CreateGeomerty(Points(0, 0, 300, 0, 300, 400), CUserAction.USERACTION_MEASUER_LENGTH);
			double length = line.GetLength(project.Map.GetLayer(0).CoordSys);
			string[] expected = { "700000.000", "70000.000", "27559.055", "7000.000", "2296.588", "700.000", "0.700", "0.435" };
			Assert.Equal(expected, lengthUnits.Items.Cast<object>().Select(u => CTypeConver.ChangeLengthUnit(length, u.ToString())));
			// The same clicks as an area: the right triangle of 60000 m²
			Geometry area = mapEvent.CreateGeomerty(Points(0, 0, 300, 0, 300, 400), CUserAction.USERACTION_MEASUER_AREA);
			Assert.Equal("6.000", CTypeConver.ChangeAreaUnit(area.GetArea(layer.CoordSys), "hm²"));
			// The angle of the last two clicks is the azimuth from north, clockwise
			List<Point6D> clicks = Points(0, 0, 300, 0, 300, 400, 0, 0);
			Assert.Equal(new[] { 90.0, 0, 180 + Math.Atan2(300, 400) * 180 / Math.PI },
				new[] { 1, 2, 3 }.Select(i => mapEvent.MeasureAngle(clicks[i - 1], clicks[i])));
			Assert.Equal("216°52′11.632″", CTypeConver.ChangeAngleUnit(mapEvent.MeasureAngle(clicks[2], clicks[3]), "°′″"));
			Assert.Equal("10°6′0.000″", CTypeConver.ChangeAngleUnit(10.1, "°′″"));
			// A single click measures nothing yet: the region needs three points
			Assert.Null(mapEvent.CreateGeomerty(Points(0, 0), CUserAction.USERACTION_MEASUER_AREA));
		}

		[Fact]
		public void MapToolbarShowsTheFullExtentAtTheChosenScaleAndSelectsAndSnapsOnTheFeatures()
		{
			VectorLayer layer = Layer(GeometryType.GeoPoint, "wells");
			mapEvent.CreateFeature(layer, new GeoPoint { Point = new Point2D(0, 0) });
			int b = mapEvent.CreateFeature(layer, new GeoPoint { Point = new Point2D(100, 50) });
			// ToolsEnterViewBtn: the full extent centres the view on both wells
			view.ViewByBounds(project.Map.ComputeBounds());
			Assert.Equal(50, view.MapCenter.X, 9);
			// The scale box sets the view's scale, and the paint handler writes it back
			view.MapScale = CTypeConver.StringToDoubleScale("1:5000");
			Assert.Equal("1:5000", CTypeConver.DoubleScaleToString(project.Map.Scale));
			// ToolsSelectBtn: a click beside the second well selects it
			System.Drawing.Point pb = view.MPToDP(new Point2D(100, 50));
			view.SetAction(MapAction.Select);
			view.Click(pb.X + 2, pb.Y);
			Assert.Equal(b, project.Map.Selection.ToCursor().GetID());
			// MapSwitchSnap on: a click three pixels off a well snaps onto it (mainMV_MouseDown)
			view.IsEnableSnap = true;
			Point2D snapped = new Point2D();
			Assert.True(view.Snap(new System.Drawing.Point(pb.X + 3, pb.Y), ref snapped));
			Assert.Equal(new[] { 100.0, 50 }, new[] { snapped.X, snapped.Y });
			view.IsEnableSnap = false;
			Assert.False(view.Snap(new System.Drawing.Point(pb.X + 3, pb.Y), ref snapped));
		}

		[Fact]
		public void AttributesOfTheSelectionAreEditedAndItsPhotosShown()
		{
			VectorLayer layer = Layer(GeometryType.GeoPoint, "trees");
			layer.AddField(new FieldInfo { strName = "kind", nType = FieldType.Text });
			layer.AddField(new FieldInfo { strName = "pic", nType = FieldType.Text, strDescription = "Photo" });
			layer.AddField(new FieldInfo { strName = "seen", nType = FieldType.Date });
			DataCursor add = layer.Query(new QueryDef());
			for (int i = 0; i < 2; i++)
			{
				Feature f = new Feature();
				f.PrepareField(add);
				f.SetGeometry(new GeoPoint { Point = new Point2D(10 + i, 20) });
				f.SetFieldValue("kind", i == 0 ? "oak" : "elm");
				f.SetFieldValue("pic", i == 0 ? "a.png" : "");
				f.SetFieldValue("seen", new DateTime(2026, 5, 1 + i));
				add.AddFeature(f);
			}
			Directory.CreateDirectory(Path.Combine(dir, "照片"));
			new System.Drawing.Bitmap(4, 3).Save(Path.Combine(dir, "照片", "a.png"));
			Select(layer);
			// ToolAttributeBtn / mainMV_MouseDoubleClick open the editor on the map's selection
			using (FrmEditAttributeEx form = new FrmEditAttributeEx(project.Map.Selection))
			{
				form.Show();
				Assert.Equal("10.00000000", Get<Control>(form, "txt_sys_Longitude").Text);
				Assert.Equal("oak", Get<Control>(form, "txt_kind").Text);
				// A date field shows and saves its date in a date picker
				Assert.Equal(new DateTime(2026, 5, 1), Get<DateTimePicker>(form, "datetime_seen").Value);
				// The photo button opens the viewer on the picture in the project's photo folder
				System.Drawing.Size shown = System.Drawing.Size.Empty;
				WhenShown<FrmShowPicture>(f => { shown = Get<PictureBox>(f, "picPhoto").Image.Size; f.BeginInvoke(f.Close); });
				Click(form, "btn_pic");
				Assert.Equal(new System.Drawing.Size(4, 3), shown);
				// Next record: it has no photo, and saving it writes none; then a new kind and photo name, saved into the layer
				Click(form, "btnDown");
				Click(form, "btnSave");
				DataCursor saved = layer.Query(new QueryDef());
				saved.MoveLast();
				Assert.Null(saved.GetFeature().GetFieldValue("pic"));
				Get<Control>(form, "txt_kind").Text = "ash";
				Get<Control>(form, "btn_pic").Text = "b.png";
				Get<DateTimePicker>(form, "datetime_seen").Value = new DateTime(2026, 6, 2);
				Click(form, "btnSave");
			}
			DataCursor cursor = layer.Query(new QueryDef());
			cursor.MoveLast();
			Assert.Equal(new object[] { "ash", "b.png", new DateTime(2026, 6, 2) }, new[] { "kind", "pic", "seen" }.Select(cursor.GetFeature().GetFieldValue));
		}

		[Fact]
		public void AttributeTableCalculatesLocatesAndExportsParcels()
		{
			// Calculate and export are offered on the tax parcel layer only
			VectorLayer layer = Layer(GeometryType.GeoRegion, "税源地块");
			foreach (string field in new[] { "识别号", "应税面积", "单位税额", "应纳税额", "已缴税额", "补退税额" })
				layer.AddField(new FieldInfo { strName = field, nType = field == "识别号" ? FieldType.Text : FieldType.Double });
			DataCursor add = layer.Query(new QueryDef());
			for (int i = 0; i < 2; i++)
			{
				Feature f = new Feature();
				f.PrepareField(add);
				f.SetGeometry(mapEvent.CreateGeomerty(Points(0, 10 * i, 20, 10 * i, 20, 10 * i + 10 * (i + 1), 0, 10 * i + 10 * (i + 1), 0, 10 * i), CUserAction.USERACTION_ADD_REGION));
				f.SetFieldValue("识别号", "P" + i);
				// The first parcel has no rate and nothing paid yet: its values stay empty
				if (i == 1)
				{
					f.SetFieldValue("单位税额", 2.5);
					f.SetFieldValue("已缴税额", 400.0);
				}
				add.AddFeature(f);
			}
			string template = Path.Combine(Application.StartupPath, "ExcelTemple.xls");
			bool placedTemplate = !File.Exists(template);
			using (FrmAttributeTableEx form = new FrmAttributeTableEx { LayerName = "税源地块" })
			{
				form.Show();
				DataGridView grid = Get<DataGridView>(form, "dgvAttributes");
				Assert.Equal(2, grid.Rows.Count);
				Assert.Equal("Page 1/1", Get<Control>(form, "labInfo").Text);
				// Calculate: the area of both parcels; tax due (area x 2.5) and the balance against 400 paid for the
				// second, while the first, with empty values, keeps empty cells
				Click(form, "btnCalculate");
				Assert.Empty(messages);
				Assert.Equal(new[] { "200", "", "" }, new[] { "应税面积", "应纳税额", "补退税额" }.Select(c => grid.Rows[0].Cells[c].Value.ToString()));
				Assert.Null(layer.Query(new QueryDef()).GetFeature().GetFieldValue("应纳税额"));
				Assert.Equal(new[] { "400", "1000", "600" }, new[] { "应税面积", "应纳税额", "补退税额" }.Select(c => grid.Rows[1].Cells[c].Value.ToString()));
				// Locate the second parcel: it becomes the selection and the map centres on it
				grid.CurrentCell = grid.Rows[1].Cells[1];
				Click(form, "btnLocation");
				Assert.Equal(Convert.ToInt32(grid.Rows[1].Cells[2].Value), project.Map.Selection.ToCursor().GetID());
				Assert.InRange(view.MapCenter.Y, 10, 30);
				// Export with no parcel ticked is refused before the folder dialog
				Click(form, "btnExport");
				Application.DoEvents();
				Assert.Equal("请先选择要导出的地块信息", messages.Last());
				// Export of a record into a copy of the program's template (btnExport's folder dialog is skipped)
				if (placedTemplate)
					File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../MilaVo/Data/ExcelTemple.xls"), template);
				try
				{
					string xls = Path.Combine(dir, "parcel.xls");
					QueryDef byId = new QueryDef { Type = QueryType.IDs, IDs = new[] { Convert.ToInt32(grid.Rows[1].Cells[2].Value) } };
					object done = typeof(FrmAttributeTableEx).GetMethod("ConvertToExcel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(form, new object[] { layer.Query(byId), xls });
					Assert.True((bool)done);
					using (FileStream fs = File.OpenRead(xls))
					{
						NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
						Assert.Equal("P1", sheet.GetRow(2).GetCell(1).StringCellValue);
						Assert.Equal("400.000", sheet.GetRow(5).GetCell(5).StringCellValue);
						Assert.Equal("(20.000000,10.000000)", sheet.GetRow(8).GetCell(4).StringCellValue);
					}
				}
				finally
				{
					if (placedTemplate) File.Delete(template);
				}
			}
			// The layer's context menu exports the whole table beside the layer file
			Assert.True(new CLayerToExcel().ToExcel(layer));
			using (FileStream fs = File.OpenRead(Path.Combine(dir, "税源地块.xls")))
				Assert.Equal(3, new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(1).PhysicalNumberOfRows);
		}

		[Fact]
		public void SqlQuerySelectsTheMatchingFeaturesAndStepsThroughThem()
		{
			VectorLayer layer = Layer(GeometryType.GeoPoint, "roads");
			layer.AddField(new FieldInfo { strName = "lanes", nType = FieldType.INT32 });
			for (int i = 0; i < 3; i++)
			{
				DataCursor add = layer.Query(new QueryDef());
				Feature f = new Feature();
				f.PrepareField(add);
				f.SetGeometry(new GeoPoint { Point = new Point2D(100 * i, 0) });
				f.SetFieldValue("lanes", i + 1);
				add.AddFeature(f);
			}
			using (FrmSqlQuerry form = new FrmSqlQuerry())
			{
				form.Show();
				// No field chosen yet: refused with the code's message
				Click(form, "btnQuerry");
				Application.DoEvents();
				Assert.Contains("Please choose a field.", messages);
				// lanes >= 2, the value typed after the built field and operator
				ComboBox fields = Get<ComboBox>(form, "cmbFields"), filters = Get<ComboBox>(form, "cmbFilter");
				fields.SelectedIndex = 0;
				filters.SelectedIndex = 3;
				Control sql = Get<Control>(form, "rtxtSql");
				Assert.Equal("lanes   >=  ", sql.Text);
				sql.Text += "2";
				Click(form, "btnQuerry");
				Assert.Equal("2", Get<Control>(form, "txtResult").Text);
				DataCursor selected = project.Map.Selection.ToCursor();
				Assert.Equal(new object[] { 2, 3 }, new[] { selected.GetFeature().GetFieldValue("lanes"), selected.MoveNext() ? selected.GetFeature().GetFieldValue("lanes") : null }.Select(v => (object)Convert.ToInt32(v)));
				// Last and Previous centre the map on the found features
				Click(form, "btnEOF");
				Assert.Equal(200, project.Map.Center.X, 9);
				Click(form, "btnUp");
				Assert.Equal(100, project.Map.Center.X, 9);
			}
		}

		[Fact]
		public void PointsTypedIntoTheInputDialogsAreTakenOnlyWhenTheyAreNumbers()
		{
			// FrmExcelToEmd's Add opens FrmInputPoint; a blank box and a word are refused, numbers are listed
			using (FrmExcelToEmd excel = new FrmExcelToEmd())
			{
				excel.Show();
				WhenShown<FrmInputPoint>(f =>
				{
					Get<Control>(f, "txtLat").Text = "121.5";
					Get<Control>(f, "txtLon").Text = "";
					Click(f, "btnOK");
					Get<Control>(f, "txtLon").Text = "north";
					Get<Control>(f, "txtVer").Text = "12";
					Click(f, "btnOK");
					Assert.True(f.Visible);
					Get<Control>(f, "txtLon").Text = "25.25";
					Click(f, "btnOK");
				});
				Click(excel, "btnAdd");
				ListViewItem row = Get<ListView>(excel, "lsvPoints").Items.Cast<ListViewItem>().Single();
				Assert.Equal(new[] { "121.5", "25.25", "12" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text));
			}
			Application.DoEvents();
			Assert.Equal(new[] { "经度不能为空！".Replace("经", "纬"), "Please enter numbers for X, Y and Z." }, messages);
			// MapRectifyInput_Click: the control point typed into FrmInputRectifyPoint
			using (FrmInputRectifyPoint input = new FrmInputRectifyPoint())
			{
				WhenShown<FrmInputRectifyPoint>(f =>
				{
					Get<Control>(f, "txtLon").Text = "1e400";
					Click(f, "btnOK");
					Get<Control>(f, "txtLon").Text = "500010";
					Get<Control>(f, "txtLat").Text = "3000020";
					Click(f, "btnOK");
				});
				Assert.Equal(DialogResult.OK, input.ShowDialog());
				Assert.Equal(new[] { 500010.0, 3000020 }, new[] { input.Point2D.X, input.Point2D.Y });
			}
			Application.DoEvents();
			Assert.Equal("Please enter numbers for X and Y.", messages.Last());
		}

		[Fact]
		public void ImageRectifiedByItsControlPointsGetsNewBoundsAndItsPyramid()
		{
			// A 40 x 30 image on (0,0)-(40,30) by its world file
			string bmp = Path.Combine(dir, "scan.bmp");
			new System.Drawing.Bitmap(40, 30).Save(bmp, System.Drawing.Imaging.ImageFormat.Bmp);
			File.WriteAllText(Path.Combine(dir, "scan.bpw"), "1\n0\n0\n-1\n0.5\n29.5\n");
			Assert.NotNull(project.Map.AddLayer(bmp));
			AddSquare(Layer(GeometryType.GeoRegion, "plots"), 0, 0, 1);
			// ToolImagePyramid and ToolRebuildIndex on the selected tree node; an image has no index to rebuild
			Assert.True(mapEvent.BuildPyramid("scan"));
			Assert.True(((RasterLayer)project.Map.GetLayer("scan")).IsBuildPyramid);
			Assert.True(mapEvent.ReBuildIndex("plots"));
			Assert.False(mapEvent.ReBuildIndex("scan"));
			// Control points as mainMV_MouseDown collects them: source, target, ... (target = 2 x source + (100, 200),
			// the last target's x off by 0.4)
			List<Point2D> points = new List<Point2D>();
			double[] src = { 0, 0, 40, 0, 0, 30, 40, 30 };
			for (int i = 0; i < 8; i += 2)
			{
				points.Add(new Point2D(src[i], src[i + 1]));
				points.Add(new Point2D(2 * src[i] + 100 + (i == 6 ? 0.4 : 0), 2 * src[i + 1] + 200));
			}
			List<Point2D> two = points.Take(4).ToList();
			using (FrmImageRectify form = RectifyForm("scan", two))
			{
				form.Show();
				// Two pairs are too few for the affine fit
				Click(form, "btnCalculation");
				Application.DoEvents();
				Assert.Equal("The affine method needs at least 3 pairs of control points.", messages.Last());
				form.UpdataCoordList(ref points);
				Click(form, "btnCalculation");
				DataGridView grid = Get<DataGridView>(form, "dgvCoords");
				Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(0.1, (double)r.Cells[5].Value, 9));
				// Rectify: the question about a new file is closed, so the image itself takes the new bounds
				Click(form, "btnOk");
			}
			Rectangle2D bounds = project.Map.GetLayer("scan").Bounds;
			// The affine fit by hand: x' = 99.9 + 2.005 x + y / 150, y' = 200 + 2 y
			Assert.Equal(new[] { 99.9, 180.3, 200, 260 }, new[] { bounds.Left, bounds.Right, bounds.Bottom, bounds.Top }.Select(v => Math.Round(v, 9)));
			Assert.Empty(two);
			Assert.True(((RasterLayer)project.Map.GetLayer("scan")).IsBuildPyramid);
			// A control point file with a bad line stops the load with a message and is left closed
			string file = Path.Combine(dir, "points.txt");
			File.WriteAllText(file, "0\t0\t100\t200\nbad\n");
			using (FrmImageRectify form = RectifyForm("scan", two))
			{
				form.Show();
				ChooseFile(file);
				Click(form, "btnAdd");
				Assert.StartsWith("Each line of the file", messages.Last());
				using (File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
			}
			// A rectification that fails (its layer is gone) keeps the form and its points; an emptied cell keeps
			// the points after it
			List<Point2D> three = points.Take(6).ToList();
			using (FrmImageRectify form = RectifyForm("gone", three))
			{
				form.Show();
				Click(form, "btnOk");
				Application.DoEvents();
				Assert.Equal("Rectification failed.", messages.Last());
				Assert.False(form.IsDisposed);
				DataGridView grid = Get<DataGridView>(form, "dgvCoords");
				// as the grid commits a cell the user empties (null) and raises CellEndEdit
				grid[1, 1].Value = null;
				typeof(FrmImageRectify).GetMethod("dgvCoords_CellEndEdit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(1, 1) });
				Application.DoEvents();
				Assert.Equal("Every control point needs both its source and its target coordinates.", messages.Last());
				Assert.Equal(points.Take(6), three);
			}
		}
	}
}
