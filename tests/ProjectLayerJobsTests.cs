using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevComponents.AdvTree;
using JalvoVik.Objects;
using MilaVo;
using Xunit;

namespace Tests
{
	// The project, layer, layer style and theme jobs of the main window, driven through CMapEvent, CLayerTreeManager,
	// CLayerToExcel and the forms the way mainFrm's handlers join them, over the engine stand-in.
	public class ProjectLayerJobsTests : FormTests
	{
		private Project project = new Project();
		private readonly MapView view = new MapView { Size = new Size(400, 300) };
		private readonly CMapEvent mapEvent = new CMapEvent();
		// CLayerTreeManager is internal to MilaVo, so it is driven by reflection
		private readonly object tree = Activator.CreateInstance(typeof(CMapEvent).Assembly.GetType("MilaVo.CLayerTreeManager"), true);
		private readonly AdvTree advTree = new AdvTree();
		// Opening a project copies Config/CoordTransforParameter.db into its folder
		private readonly Action removeConfig = PlaceConfigFile("CoordTransforParameter.db");

		public ProjectLayerJobsTests() : base("prjjobs-")
		{
			// As mainFrm's constructor, InitaializeLayerTreeManager and InitaialzeMapEvent join them
			view.Attach(project);
			SysMana.MapViewManager = view;
			SysMana.ProjectManager = project;
			mapEvent.MapView = view;
			mapEvent.Project = project;
			Member(tree, "set_LTMadvTree", advTree);
			Member(tree, "set_MapView", view);
			Member(tree, "set_Project", project);
		}

		public override void Dispose()
		{
			view.Dispose();
			removeConfig();
			base.Dispose();
		}

		// Runs act on the first shown form that matches, e.g. a dialog the code under test opens modally
		private static void WhenShown(Func<Form, bool> match, Action<Form> act)
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
				if (shown == null) return;
				timer.Dispose();
				act(shown);
			};
			timer.Start();
		}

		// A project survey.emp in dir (as FrmCreatProject makes it) holding a 6-D point layer "wells", as New Layer makes
		// it, with a text and a number field and three features
		private VectorLayer NewProjectWithWells()
		{
			Assert.True(mapEvent.CreateProject(dir, "survey"));
			VectorLayer layer = (VectorLayer)project.Map.CreateLayer(GeometryType.GeoPoint6D, Path.Combine(dir, "wells.emd"));
			layer.AddField(new FieldInfo { strName = "kind", nType = FieldType.Text });
			layer.AddField(new FieldInfo { strName = "depth", nType = FieldType.Double });
			DataCursor cursor = layer.Query(new QueryDef());
			for (int i = 0; i < 3; i++)
			{
				Feature f = new Feature();
				f.PrepareField(cursor);
				f.SetGeometry(new GeoPoint6D { Point = CTypeConver.P2DToP6D(new Point2D(100 + 10 * i, 50 + 5 * i)) });
				f.SetFieldValue("kind", i == 1 ? "dry" : "wet");
				f.SetFieldValue("depth", 10.0 * (i + 1));
				Assert.True(cursor.AddFeature(f) > 0);
			}
			layer.CoordSys = CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");
			return layer;
		}

		[Fact]
		public void ProjectIsSavedAsClosedAndReopenedWithItsLayerAndItsMapBoundsPutRight()
		{
			NewProjectWithWells();
			Assert.True(new LayoutView().Attach(project));
			// Save, then Save as (its file dialog answered); the copy holds the layer and the layout's map element
			Assert.True(mapEvent.SaveMapProject());
			string copy = Path.Combine(dir, "copy.emp");
			ChooseFile(copy);
			mapEvent.SaveAsMapProject();
			Assert.Equal(copy, project.Path);
			// Close: the "save first?" question is answered by closing it, the tree falls back to its placeholder
			mapEvent.CloseMapProject();
			Assert.False(project.IsOpen);
			Assert.Single(messages);
			Member(tree, "UpDataTreeLayerManager");
			Assert.Equal("No project open", advTree.Nodes.Cast<Node>().Single().Text);

			// A file whose map element has its bounds reversed is put right when opened from the dialog
			XmlDocument xml = new XmlDocument();
			xml.Load(copy);
			XmlElement map = (XmlElement)xml.SelectSingleNode("Project/Layout/LayoutElement[@Type='2']");
			string top = map.GetAttribute("Top"), bottom = map.GetAttribute("Bottom");
			map.SetAttribute("Top", bottom);
			map.SetAttribute("Bottom", top);
			xml.Save(copy);
			ChooseFile(copy);
			Assert.True(mapEvent.OpenMapProject());
			xml.Load(copy);
			map = (XmlElement)xml.SelectSingleNode("Project/Layout/LayoutElement[@Type='2']");
			Assert.Equal(new[] { double.Parse(top), double.Parse(bottom) }, new[] { double.Parse(map.GetAttribute("Top")), double.Parse(map.GetAttribute("Bottom")) });
			Assert.Equal(3, ((VectorLayer)project.Map.GetLayer("wells")).Query(new QueryDef()).RecordCount);
			Member(tree, "UpDataTreeLayerManager");
			Node projectNode = advTree.Nodes[0];
			Assert.Equal("copy.emp", projectNode.Text);
			Assert.Equal("wells", projectNode.Nodes.Cast<Node>().Single().Text);

			// The recent list: the paths are written to ConfigFile.xml on closing, read back at start and named in the menu;
			// one clicked opens its project (the open one is closed first, after the same question)
			string config = Path.Combine(dir, "ConfigFile.xml");
			File.WriteAllText(config, "<ConfigInfo><RecentPaths><Path1/><Path2/><Path3/></RecentPaths></ConfigInfo>");
			List<string> recent = new List<string> { copy, Path.Combine(dir, "survey.emp") };
			new CXmlEvent().SetPaths(config, ref recent);
			List<string> read = new List<string>();
			new CXmlEvent().GetPaths(config, ref read);
			Assert.Equal(recent, read);
			Assert.Equal(new[] { "copy", "survey" }, read.Select(mapEvent.GetProjectName));
			Assert.True(mapEvent.OpenProject(read[1]));
			Assert.Equal(2, messages.Count);
			Assert.Equal(Path.Combine(dir, "survey.emp"), project.Path);
			// New project from the project's menu: its file dialog, then the same question
			ChooseFile(Path.Combine(dir, "second.emp"));
			Assert.True(mapEvent.CreateMapProject());
			Assert.Equal(3, messages.Count);
			Assert.Equal(0, project.Map.LayerCount);
			Assert.True(File.Exists(Path.Combine(dir, "second.emp")));
		}

		[Fact]
		public void NewLayerWizardCreatesTheLayerWithItsFieldsBesideTheProjectAndRefusesAMissingName()
		{
			NewProjectWithWells();
			// StartNewLayer: the wizard's pages are name and type, fields (FrmCreateField), coordinate system
			FrmCreateNewLayer frm = new FrmCreateNewLayer();
			frm.Show();
			Control wizard = Get<Control>(frm, "wizCreatLayer");
			Func<string, Button> button = text => wizard.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == text);
			button("Next >").PerformClick();
			Assert.Equal(new[] { "Please enter a layer name." }, messages);
			Get<Control>(frm, "txtLayerName").Text = " roads ";
			Get<ComboBox>(frm, "cmbLayerType").SelectedIndex = 1;
			button("Next >").PerformClick();
			WhenShown(f => f is FrmCreateField, f =>
			{
				Get<Control>(f, "txtFieldName").Text = "lanes";
				Get<ComboBox>(f, "cmbFieldType").SelectedIndex = 2;
				Get<DevComponents.DotNetBar.ButtonX>(f, "btnOk").PerformClick();
			});
			Get<DevComponents.DotNetBar.ButtonX>(frm, "btnAddField").PerformClick();
			button("Next >").PerformClick();
			// A file that is no projection is refused and the chosen system stays
			string prj = Path.Combine(dir, "bad.prj");
			File.WriteAllText(prj, "no projection");
			ChooseFile(prj);
			Get<DevComponents.DotNetBar.ButtonX>(frm, "btnImport").PerformClick();
			button("Finish").PerformClick();
			Assert.Equal(DialogResult.OK, frm.DialogResult);
			VectorLayer roads = (VectorLayer)project.Map.GetLayer("roads");
			Assert.Equal(Path.Combine(dir, "roads.emd"), roads.Path);
			Assert.Equal(GeometryType.GeoLine6D, roads.GeometryType);
			Assert.Equal(new[] { "lanes" }, roads.FieldNames);
			Assert.Equal(CoordSysType.CST_EARTH_LONGITUDE_LATITUDE, roads.CoordSys.Type);
			Assert.Equal(new[] { "Please enter a layer name.", "The projection file could not be read." }, messages);
		}

		[Fact]
		public void LayerIsCopiedAddedIndexedExportedToExcelRemovedAndAllClosed()
		{
			NewProjectWithWells();
			// Copy layer (FrmCopyLayer from the layer's menu): an empty name and an existing file are refused
			FrmCopyLayer copy = new FrmCopyLayer("wells");
			copy.Show();
			Assert.Equal("wells_copy", Get<Control>(copy, "txtAimLayer").Text);
			Get<Control>(copy, "txtAimLayer").Text = " ";
			Get<DevComponents.DotNetBar.ButtonX>(copy, "copyOkBtn").PerformClick();
			Get<Control>(copy, "txtAimLayer").Text = "wells";
			Get<Control>(copy, "txtPath").Text = dir;
			Get<DevComponents.DotNetBar.ButtonX>(copy, "copyOkBtn").PerformClick();
			Get<Control>(copy, "txtAimLayer").Text = "wells2";
			Get<DevComponents.DotNetBar.ButtonX>(copy, "copyOkBtn").PerformClick();
			Assert.Equal(new[] { "Please enter a name for the new layer.", "A file with this name already exists in that folder.", "The layer was copied." }, messages);
			// Add layers (its file dialog answered with the copy) adds it to the map with the features
			ChooseFile(Path.Combine(dir, "wells2.emd"));
			mapEvent.AddMapLayers();
			VectorLayer added = (VectorLayer)project.Map.GetLayer("wells2");
			Assert.Equal(3, added.Query(new QueryDef()).RecordCount);
			// Rebuild index needs no work on an engine layer; a name that is no layer fails
			Assert.True(mapEvent.ReBuildIndex("wells2"));
			Assert.False(mapEvent.ReBuildIndex("none"));

			// Export to Excel writes wells.xls beside the layer: ID, X, Y, Z and the fields, a row a feature; the question
			// for degrees, minutes and seconds is not answered Yes, so the coordinates stay decimal
			Assert.True(new CLayerToExcel().ToExcel(project.Map.GetLayer("wells")));
			Assert.Equal(4, messages.Count);
			using (FileStream fs = File.OpenRead(Path.Combine(dir, "wells.xls")))
			{
				NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
				Func<int, string[]> row = r => Enumerable.Range(1, 5).Select(c => sheet.GetRow(r).GetCell(c).StringCellValue).ToArray();
				Assert.Equal(new[] { "X", "Y", "Z", "kind", "depth" }, row(0));
				Assert.Equal(new[] { "110", "55", "0", "dry" }, row(2).Take(4));
				Assert.Equal(20, double.Parse(row(2)[4], System.Globalization.CultureInfo.InvariantCulture));
				Assert.Equal(4, sheet.PhysicalNumberOfRows);
			}
			// Answered Yes, the export writes them through TTUnit.DecimalToDms: seconds that print as 60 carry, and a
			// negative value keeps its sign before the degrees
			Assert.Equal(new[] { "10°42′0.000″", "-0°30′0.000″" }, new[] { 10.7, -0.5 }.Select(d => TTUnit.DecimalToDms(d, "0.000")));
			// A line of more vertices than a sheet holds goes on in a second coordinate sheet
			VectorLayer roads = (VectorLayer)project.Map.CreateLayer(GeometryType.GeoLine, Path.Combine(dir, "roads.emd"));
			DataCursor add = roads.Query(new QueryDef());
			Feature road = new Feature();
			road.PrepareField(add);
			GeoLine line = new GeoLine();
			line.Create(Enumerable.Range(0, 65360).Select(i => new Point2D(i, 0)).ToArray());
			road.SetGeometry(line);
			add.AddFeature(road);
			Assert.True(new CLayerToExcel().ToExcel(roads));
			using (FileStream fs = File.OpenRead(Path.Combine(dir, "roads.xls")))
			{
				NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
				Assert.Equal(3, book.NumberOfSheets);
				Assert.Equal(new[] { "65354", "65359" }, new[] { 1, 6 }.Select(r => book.GetSheetAt(1).GetRow(r).GetCell(1).StringCellValue));
				Assert.Equal(2, book.GetSheetAt(2).PhysicalNumberOfRows);
			}
			mapEvent.RemoveLayer("roads");

			// Remove layer, then Close all layers
			Assert.True(mapEvent.RemoveLayer("wells2"));
			Assert.Equal(new[] { "wells" }, project.Map.LayerNames);
			mapEvent.RemoveAllLayer();
			Assert.Equal(0, project.Map.LayerCount);
			// Add layers with no project open makes one beside the first layer
			mapEvent.CloseMapProject();
			ChooseFile(Path.Combine(dir, "wells2.emd"));
			mapEvent.AddMapLayers();
			Assert.Equal(Path.Combine(dir, "NewProject.emp"), project.Path);
			Assert.Equal(new[] { "wells2" }, project.Map.LayerNames);
		}

		private static object Member(object owner, string name, params object[] args)
		{
			System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance;
			System.Reflection.FieldInfo field = owner.GetType().GetField(name, flags);
			if (field != null) return field.GetValue(owner);
			return owner.GetType().GetMethod(name, flags).Invoke(owner, args);
		}

		// The main window as Program.Main makes it, with the layer tree and the map events Load would set up, holding the
		// project of NewProjectWithWells and 6-D point, line and region layers a, b and c, as New Layer makes them; each
		// test disposes it
		private mainFrm MainWindow()
		{
			CGlobalVariables.softInfo = new SoftInfo();
			mainFrm form = new mainFrm();
			Member(form, "InitaializeLayerTreeManager");
			Member(form, "InitaialzeMapEvent");
			Member(form, "InitaializeLayerStyle");
			// The tests' own project and map events are now the main window's
			project = (Project)Member(form, "mainProject");
			mapEvent.Project = project;
			mapEvent.MapView = (MapView)Member(form, "mainMV");
			NewProjectWithWells();
			GeometryType[] types = { GeometryType.GeoPoint6D, GeometryType.GeoLine6D, GeometryType.GeoRegion6D };
			for (int i = 0; i < 3; i++)
				project.Map.CreateLayer(types[i], Path.Combine(dir, (char)('a' + i) + ".emd"));
			Member(Member(form, "_layerTreeManager"), "UpDataTreeLayerManager");
			return form;
		}

		// Selects the layer's node in the tree as a left click does
		private static Node Select(mainFrm form, string layer)
		{
			AdvTree t = (AdvTree)Member(form, "advTree1");
			t.SelectedNode = t.Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == layer);
			Member(form, "advTree1_NodeClick", t, new TreeNodeMouseEventArgs(t.SelectedNode, MouseButtons.Left));
			return t.SelectedNode;
		}

		private static IEnumerable<int> Pixels(Image image)
		{
			Bitmap bmp = (Bitmap)image;
			for (int x = 0; x < bmp.Width; x++)
				for (int y = 0; y < bmp.Height; y++)
					yield return bmp.GetPixel(x, y).ToArgb();
		}

		private static void Click(mainFrm form, string handler)
		{
			Member(form, handler, null, EventArgs.Empty);
		}

		[Fact]
		public void LayerOrderButtonsMoveTheSelectedLayerAndItsCheckBoxHidesIt()
		{
			using (mainFrm form = MainWindow())
			{
				AdvTree t = (AdvTree)Member(form, "advTree1");
				Func<string> order = () => string.Join(",", t.Nodes[0].Nodes.Cast<Node>().Select(n => n.Text)) + " " + t.SelectedNode.Text;
				Assert.Equal("survey.emp", t.Nodes[0].Text);
				Select(form, "wells");
				Assert.Equal("c,b,a,wells wells", order());
				Click(form, "LayerTopBtn_Click");
				Assert.Equal("wells,c,b,a wells", order());
				Click(form, "LayerDownBtn_Click");
				Assert.Equal("c,wells,b,a wells", order());
				Click(form, "LayerBottomBtn_Click");
				Assert.Equal("c,b,a,wells wells", order());
				Click(form, "LayerUpBtn_Click");
				Assert.Equal("c,b,wells,a wells", order());
				Assert.Equal(new[] { "a", "wells", "b", "c" }, project.Map.LayerNames);
				// The check box follows the layer's visibility both ways, also for a layer that is not the selected one
				Node node = t.Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "b");
				Assert.True(node.Checked);
				node.Checked = false;
				Cell cell = new Cell(node.Text);
				typeof(Cell).GetProperty("Parent").SetValue(cell, node);
				Member(form, "advTree1_AfterCheck", t, new AdvTreeCellEventArgs(cell));
				Assert.False(project.Map.GetLayer("b").IsVisible);
				Member(Member(form, "_layerTreeManager"), "UpDataTreeLayerManager");
				Assert.False(t.Nodes[0].Nodes[1].Checked);
			}
		}

		[Fact]
		public void StyleBarsAndStyleDialogsChangeTheSelectedLayersStyleAndItsTreeSymbol()
		{
			using (mainFrm form = MainWindow())
			{
				Func<string, Style> style = name => ((VectorLayer)project.Map.GetLayer(name)).Style;
				// Point: colour and size from the bar (the tree shows its symbol, which the engine draws), then the point style
				// dialog
				Node point = Select(form, "a");
				Assert.True(((DevComponents.DotNetBar.RibbonBar)Member(form, "LayerPointStyleRBar")).Enabled);
				((DevComponents.DotNetBar.ColorPickerDropDown)Member(form, "LayerPointColor")).SelectedColor = Color.Red;
				((DevComponents.DotNetBar.ComboBoxItem)Member(form, "LayerPointSize")).SelectedIndex = 4;
				Assert.Equal(new[] { Color.Red.ToArgb(), 5 }, new[] { style("a").clrLine.ToArgb(), style("a").nMarkerSize });
				Assert.NotNull(point.Nodes[0].Image);
				WhenShown(f => f is FrmPointStyle, f =>
				{
					Get<NumericUpDown>(f, "numSize").Value = 9;
					Get<DevComponents.DotNetBar.ButtonX>(f, "btnOk").PerformClick();
				});
				Member(form, "LayerPointStyle_DialogLauncherMouseDown", null, null);
				Assert.Equal(9, style("a").nMarkerSize);
				Assert.Equal("9", ((DevComponents.DotNetBar.ComboBoxItem)Member(form, "LayerPointSize")).Text);

				// Line: colour and width, then the line style dialog
				Select(form, "b");
				((DevComponents.DotNetBar.ColorPickerDropDown)Member(form, "LayerLineColor")).SelectedColor = Color.Blue;
				((DevComponents.DotNetBar.ComboBoxItem)Member(form, "LayerLineWide")).SelectedIndex = 2;
				Assert.Equal(new[] { Color.Blue.ToArgb(), 3 }, new[] { style("b").clrLine.ToArgb(), style("b").nLineWidth });
				WhenShown(f => f is FrmLineStyle, f =>
				{
					Get<NumericUpDown>(f, "numWidth").Value = 6;
					Get<DevComponents.DotNetBar.ButtonX>(f, "btnOk").PerformClick();
				});
				Member(form, "LayerLineStyleRBar_DialogLauncherMouseDown", null, null);
				Assert.Equal(6, style("b").nLineWidth);

				// Region: border colour and width, fill colour (its symbol in the tree takes it), fill off and on
				Node node = Select(form, "c");
				((DevComponents.DotNetBar.ColorPickerDropDown)Member(form, "LayerFrameColor")).SelectedColor = Color.Green;
				((DevComponents.DotNetBar.ComboBoxItem)Member(form, "LayerFrameWide")).SelectedIndex = 1;
				((DevComponents.DotNetBar.ColorPickerDropDown)Member(form, "LayerFillColor")).SelectedColor = Color.Yellow;
				DevComponents.DotNetBar.SwitchButtonItem fill = (DevComponents.DotNetBar.SwitchButtonItem)Member(form, "LayerIsFill");
				fill.Value = !fill.Value;
				int first = style("c").nFillStyle;
				fill.Value = !fill.Value;
				Assert.Equal(new[] { Color.Green.ToArgb(), 2, Color.Yellow.ToArgb(), fill.Value ? 1 : 0, fill.Value ? 0 : 1 },
					new[] { style("c").clrLine.ToArgb(), style("c").nLineWidth, style("c").clrFillFore.ToArgb(), style("c").nFillStyle, first });
				Assert.Contains(Color.Yellow.ToArgb(), Pixels(node.Nodes[0].Image));
				// The saved project holds the styles
				Assert.True(mapEvent.SaveMapProject());
				Project saved = new Project();
				Assert.True(saved.Open(project.Path));
				Style savedPoint = ((VectorLayer)saved.Map.GetLayer("a")).Style;
				Assert.Equal(new[] { Color.Red.ToArgb(), 9 }, new[] { savedPoint.clrLine.ToArgb(), savedPoint.nMarkerSize });
			}
		}

		[Fact]
		public void PointsOfASixDLayerConvertToALineOfTheEditLayerAndTakeOneGpsCollectType()
		{
			using (mainFrm form = MainWindow())
			{
				// Two wells selected, the line layer b chosen in the edit list (as UpdataLayerSelect fills it)
				VectorLayer wells = (VectorLayer)project.Map.GetLayer("wells");
				project.Map.Selection.RemoveAll();
				project.Map.Selection.Layer = wells;
				DataCursor all = wells.Query(new QueryDef());
				all.MoveFirst(); project.Map.Selection.Add(all.GetID());
				all.MoveNext(); project.Map.Selection.Add(all.GetID());
				DevComponents.DotNetBar.ComboBoxItem editLayers = (DevComponents.DotNetBar.ComboBoxItem)Member(form, "EdiLayerListCmb");
				editLayers.Items.AddRange(new object[] { "wells", "b" });
				editLayers.SelectedItem = "b";
				// Opening the conversion menu enables point to line alone; it adds the line through both wells
				Member(form, "EditTypeConverBtn_PopupOpen", null, null);
				string[] buttons = { "EditPToLBtn", "EditPToRBtn", "EditLToPBtn", "EditLToRBtn", "EditRToLBtn", "EditRToPBtn" };
				Assert.Equal(new[] { "EditPToLBtn" }, buttons.Where(b => ((DevComponents.DotNetBar.ButtonItem)Member(form, b)).Enabled));
				Click(form, "EditPToLBtn_Click");
				DataCursor lines = ((VectorLayer)project.Map.GetLayer("b")).Query(new QueryDef());
				Assert.Equal(1, lines.RecordCount);
				lines.MoveFirst();
				Assert.Equal(Math.Sqrt(125), lines.GetFeature().GetGeometry().GetLength(null), 9);
				// GPS collection on the point layer offers the point collect type alone, on the line layer two
				DevComponents.DotNetBar.ComboBoxItem collectLayers = (DevComponents.DotNetBar.ComboBoxItem)Member(form, "cmbGpsCollectLayer");
				collectLayers.Items.AddRange(new object[] { "wells", "b" });
				DevComponents.DotNetBar.ComboBoxItem collectTypes = (DevComponents.DotNetBar.ComboBoxItem)Member(form, "cmbGpsCollectType");
				collectLayers.SelectedItem = "wells";
				Assert.Single(collectTypes.Items);
				collectLayers.SelectedItem = "b";
				Assert.Equal(2, collectTypes.Items.Count);
			}
		}

		[Fact]
		public void CopyLayerAttributesAndNewLayerDialogsGiveTheMainWindowBackWhenClosed()
		{
			NewProjectWithWells();
			project.Map.Selection.FromCursor(((VectorLayer)project.Map.GetLayer("wells")).Query(new QueryDef()));
			using (Form main = new Form())
			{
				main.Show();
				// Copy layer's Cancel (CMapEvent.CopyLayer, from the layer's menu)
				WhenShown(f => f is FrmCopyLayer, f => Get<DevComponents.DotNetBar.ButtonX>(f, "coypCancelBtn").PerformClick());
				mapEvent.CopyLayer("wells");
				Assert.True(main.Enabled);
				// The attribute editor's Close (ToolAttributeBtn_Click)
				WhenShown(f => f is FrmEditAttributeEx, f => Get<DevComponents.DotNetBar.ButtonX>(f, "btnCancel").PerformClick());
				new FrmEditAttributeEx(project.Map.Selection).ShowDialog();
				Assert.True(main.Enabled);
				// New Layer's Finish (StartNewLayer_Click)
				WhenShown(f => f is FrmCreateNewLayer, f =>
				{
					Control wizard = Get<Control>(f, "wizCreatLayer");
					Func<string, Button> button = text => wizard.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == text);
					Get<Control>(f, "txtLayerName").Text = "roads";
					Get<ComboBox>(f, "cmbLayerType").SelectedIndex = 1;
					button("Next >").PerformClick();
					button("Next >").PerformClick();
					button("Finish").PerformClick();
				});
				Assert.Equal(DialogResult.OK, new FrmCreateNewLayer().ShowDialog());
				Assert.True(main.Enabled);
			}
		}

		[Fact]
		public void LabelRangeAndUniqueThemesAreMadeEditedAndDeletedOnTheLayer()
		{
			using (mainFrm form = MainWindow())
			{
				VectorLayer wells = (VectorLayer)project.Map.GetLayer("wells");
				Func<ThemeType, Theme[]> themes = type => Enumerable.Range(0, wells.ThemeCount).Select(wells.GetThemeAt).Where(t => t.Type == type).ToArray();
				Select(form, "wells");
				// Label theme: new on "kind", edited to "depth", deleted; the menu offers new or edit and delete
				WhenShown(f => f is FrmThemeLable, f =>
				{
					Get<ComboBox>(f, "cmbFieldName").SelectedItem = "kind";
					Get<DevComponents.DotNetBar.ButtonX>(f, "btnOK").PerformClick();
				});
				Click(form, "LayerNewLabel_Click");
				Assert.Equal("kind", ((ThemeLabel)themes(ThemeType.ttLabel).Single()).FieldName);
				Assert.True(((DevComponents.DotNetBar.ButtonItem)Member(form, "LayerDelTabel")).Enabled);
				WhenShown(f => f is FrmThemeLable, f =>
				{
					Assert.Equal("kind", Get<ComboBox>(f, "cmbFieldName").Text);
					Get<ComboBox>(f, "cmbFieldName").SelectedItem = "depth";
					// A width that is no number is refused with a message, and the form stays
					string wide = Get<Control>(f, "txtWide").Text;
					Get<Control>(f, "txtWide").Text = "wide";
					Get<DevComponents.DotNetBar.ButtonX>(f, "btnOK").PerformClick();
					Get<Control>(f, "txtWide").Text = wide;
					Get<DevComponents.DotNetBar.ButtonX>(f, "btnOK").PerformClick();
				});
				Click(form, "LayerEditTabel_Click");
				Assert.Equal("depth", ((ThemeLabel)themes(ThemeType.ttLabel).Single()).FieldName);
				Assert.Contains(messages, m => m.Contains("FormatException"));
				Click(form, "LayerDelTabel_Click");
				Assert.Empty(themes(ThemeType.ttLabel));
				Assert.True(((DevComponents.DotNetBar.ButtonItem)Member(form, "LayerNewLabel")).Enabled);

				// Range theme on the only number field, depth (10, 20, 30): three classes of equal width up to the maximum
				WhenShown(f => f is FrmThemeRange, f => Get<Button>(f, "btnOk").PerformClick());
				Click(form, "LayerNewRange_Click");
				ThemeRange range = (ThemeRange)themes(ThemeType.ttRange).Single();
				Assert.Equal("depth", range.FieldName);
				Assert.Equal(new[] { 10 + 20 / 3.0, 10 + 40 / 3.0, 30 }.Select(v => Math.Round(v, 9)), range.GetValue().Select(v => Math.Round(v, 9)));
				// Edited: a break typed into the grid is kept when the theme is edited again
				WhenShown(f => f is FrmThemeRange, f =>
				{
					Get<DataGridView>(f, "dgvRange")[1, 0].Value = 15.0;
					Get<Button>(f, "btnOk").PerformClick();
				});
				Click(form, "LayerEditRange_Click");
				WhenShown(f => f is FrmThemeRange, f => Get<Button>(f, "btnOk").PerformClick());
				Click(form, "LayerEditRange_Click");
				Assert.Equal(15, ((ThemeRange)themes(ThemeType.ttRange).Single()).GetValue()[0]);
				Click(form, "LayerDelRange_Click");
				Assert.Empty(themes(ThemeType.ttRange));

				// Unique theme on kind: one style a value, from red towards white
				WhenShown(f => f is FrmThemeUnqiue, f =>
				{
					Get<ComboBox>(f, "cmbField").SelectedItem = "kind";
					Get<DevComponents.DotNetBar.ButtonX>(f, "btnOK").PerformClick();
				});
				Click(form, "LayerNewUnique_Click");
				string[] values;
				Style[] styles;
				((ThemeUnique)themes(ThemeType.ttUnique).Single()).GetStyle(out values, out styles);
				Assert.Equal(new[] { "dry", "wet" }, values);
				Assert.Equal(new[] { Color.FromArgb(255, 0, 0).ToArgb(), Color.FromArgb(255, 127, 127).ToArgb() }, styles.Select(st => st.clrLine.ToArgb()));
				Click(form, "LayerDelUnique_Click");
				Assert.Equal(0, wells.ThemeCount);
			}
		}

		[Fact]
		public void ProjectionIsExportedToAPrjAndImportedIntoALayerAndTheMapZoomsToTheLayer()
		{
			using (mainFrm form = MainWindow())
			{
				string prj = Path.Combine(dir, "wells.prj");
				Select(form, "wells");
				ChooseFile(prj);
				Click(form, "ToolExportCoordProject_Click");
				Assert.StartsWith("GEOGCS", File.ReadAllText(prj));
				// A layer in a local system has nothing to export
				Layer b = project.Map.GetLayer("b");
				b.CoordSys = new CoordSys();
				Select(form, "b");
				Click(form, "ToolExportCoordProject_Click");
				Assert.Equal(new[] { "Exported successfully.", "The layer has no earth coordinate system to export." }, messages);
				// Import into b, which is saved with it
				ChooseFile(prj);
				Click(form, "ToolImportCoordProject_Click");
				Assert.Equal(CoordSysType.CST_EARTH_LONGITUDE_LATITUDE, project.Map.GetLayer("b").CoordSys.Type);
				Assert.Equal(3, messages.Count);

				// Zoom to layer shows the wells' extent, 100..120 by 50..60
				Select(form, "wells");
				Member(form, "RightZoomToLayer_Click", null, EventArgs.Empty);
				Rectangle2D bounds = ((MapView)Member(form, "mainMV")).ViewBounds;
				Assert.True(bounds.Left <= 100 && bounds.Right >= 120 && bounds.Bottom <= 50 && bounds.Top >= 60 && bounds.Width < 100, bounds.Left + " " + bounds.Right);
			}
		}
	}
}
