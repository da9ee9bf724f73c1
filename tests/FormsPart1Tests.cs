/*
 * Drives MilaVo's forms through their named controls with the FormTests helpers, and checks both
 * the message boxes gathered in messages and what each form leaves in the project, the layer, the
 * layout or its own fields. Most tests start from NewProjectWithPointLayer. A WhenShown handler is
 * always queued before the call that opens a dialog modally, because that call returns only after
 * the dialog closes. Private handlers and fields with no button in front of them are reached by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JalvoVik.Objects;
using MilaVo;
using Xunit;

namespace Tests
{
	// MilaVo's project, layer, style, field and legend forms, created as their callers create them.
	public class FormsPart1Tests : FormTests
	{
		public FormsPart1Tests() : base("forms1-")
		{
		}

		/// <summary>
		/// Creates p.emp in the test folder with layer "pts". The layer holds a text field "name"
		/// described as "label", and three points at (0,0), (1,1) and (2,2) named "a", "b", "a".
		/// Later tests rely on these three features and the two distinct values.
		/// </summary>
		private Project NewProjectWithPointLayer()
		{
			Project project = new Project();
			Assert.True(project.Create(Path.Combine(dir, "p.emp")));
			// a 6-D point layer, as New Layer makes it
			VectorLayer layer = (VectorLayer)project.Map.CreateLayer(GeometryType.GeoPoint6D, Path.Combine(dir, "pts.emd"));
			layer.AddField(new FieldInfo { strName = "name", nType = FieldType.Text, strDescription = "label" });
			DataCursor cursor = layer.Query(new QueryDef());
			for (int i = 0; i < 3; i++)
			{
				Feature feature = new Feature();
				feature.PrepareField(cursor);
				feature.SetGeometry(new GeoPoint6D { Point = CTypeConver.P2DToP6D(new Point2D(i, i)) });
				// i == 1 gives "b" and the others "a", so the unique theme finds exactly the
				// values a and b.
				feature.SetFieldValue("name", i == 1 ? "b" : "a");
				Assert.True(cursor.AddFeature(feature) > 0);
			}
			return project;
		}

		[Fact]
		public void CreateFieldFromNewLayerRefusesAnEmptyOrUsedNameAndAddsTheField()
		{
			FrmCreateNewLayer newLayer = new FrmCreateNewLayer();
			newLayer.Show();
			// The handler opens FrmCreateField modally, so each WhenShown below is queued before
			// addField runs it.
			Action addField = () => typeof(FrmCreateNewLayer).GetMethod("btnAddField_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(newLayer, new object[] { null, EventArgs.Empty });
			FieldType chosen = FieldType.UnKnown;
			WhenShown<FrmCreateField>(frm =>
			{
				// OK with no name gives the first message. The padded " height " is expected back
				// as "height", and the type is read back through StringToFieldType so the check
				// does not hang on the combo's order.
				Click(frm, "btnOk");
				Get<Control>(frm, "txtFieldName").Text = " height ";
				ComboBox type = Get<ComboBox>(frm, "cmbFieldType");
				type.SelectedIndex = 2;
				chosen = CTypeConver.StringToFieldType(type.Text);
				Get<Control>(frm, "txtSelections").Text = "1.5,2";
				Click(frm, "btnOk");
			});
			addField();
			// The second dialog's OK with the name already used gives the second message. Cancel
			// then closes it, so addField returns and no second field is added.
			WhenShown<FrmCreateField>(frm =>
			{
				Get<Control>(frm, "txtFieldName").Text = "height";
				Click(frm, "btnOk");
				Click(frm, "btnCancel");
			});
			addField();
			Assert.Equal(2, messages.Count);
			CLayerConfigInfo config = (CLayerConfigInfo)typeof(FrmCreateNewLayer).GetField("m_layerConfig", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(newLayer);
			FieldInfo added = config.FieldInfos.Single();
			Assert.Equal("height", added.strName);
			Assert.Equal(chosen, added.nType);
			Assert.Equal("1.5,2", added.strSelections);

			// Editing a field may keep its own name
			FrmCreateField edit = new FrmCreateField(config.FieldInfos, added);
			edit.Show();
			Assert.Equal("height", Get<Control>(edit, "txtFieldName").Text);
			Get<Control>(edit, "txtDescription").Text = "label";
			Click(edit, "btnOk");
			Assert.Equal(DialogResult.OK, edit.DialogResult);
			Assert.Same(added, edit.FieldInfo);
			Assert.Equal(chosen, added.nType);
			Assert.Equal("label", added.strDescription);
			Assert.Equal(2, messages.Count);
		}

		[Fact]
		public void PointStyleFromTheUniqueThemeEditsTheValuesStyleOnlyOnOk()
		{
			Project project = NewProjectWithPointLayer();
			VectorLayer layer = (VectorLayer)project.Map.GetLayer("pts");
			FrmThemeUnqiue theme = new FrmThemeUnqiue(layer) { Project = project };
			theme.Show();
			Get<ComboBox>(theme, "cmbField").SelectedIndex = 0;
			// The chosen ramp, green to red, colours the values from green
			Get<ComboBox>(theme, "cmbColors").SelectedIndex = 1;
			ListView values = Get<ListView>(theme, "lsvFieldValue");
			Assert.Equal(new[] { "a", "b" }, values.Items.Cast<ListViewItem>().Select(i => i.Text));
			// The focused item, value "b", is the one the double click opens a point style for; it
			// becomes styles[1] below.
			values.Items[1].Focused = true;
			Action doubleClick = () => typeof(FrmThemeUnqiue).GetMethod("picView_DoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(theme, new object[] { null, EventArgs.Empty });

			// A cancelled dialog must drop its size of 10: the theme still shows 24, and value a
			// keeps 24 at the end.
			WhenShown<FrmPointStyle>(frm =>
			{
				Get<NumericUpDown>(frm, "numSize").Value = 10;
				Click(frm, "btnCancel");
			});
			doubleClick();
			Assert.Equal(24, Get<NumericUpDown>(theme, "numSize").Value);

			// Records whether the dialog opens with the value's current symbol, item 0, already
			// selected.
			bool preselected = false;
			WhenShown<FrmPointStyle>(frm =>
			{
				ListView symbols = Get<ListView>(frm, "lsvSymbol");
				preselected = symbols.Items[0].Selected;
				symbols.Items[3].Selected = true;
				Get<NumericUpDown>(frm, "numSize").Value = 10;
				Get<DevComponents.Editors.DoubleInput>(frm, "dnumAngle").Value = 45;
				Get<ColorPickerButton>(frm, "btnColor").SelectedColor = Color.Red;
				Click(frm, "btnOk");
			});
			doubleClick();
			Assert.True(preselected);
			// The theme's OK stores the styles. Value a keeps size 24 and green, the start of the
			// chosen ramp; value b gets size 10, symbol 3, angle 45 and red.
			Click(theme, "btnOK");
			string[] names;
			Style[] styles;
			theme.ThemeUnique.GetStyle(out names, out styles);
			Assert.Equal(new[] { 24, 10 }, styles.Select(st => st.nMarkerSize));
			Assert.Equal(3, styles[1].nMarkerStyle);
			Assert.Equal(45, styles[1].dMarkerAngle);
			Assert.Equal(Color.Red.ToArgb(), styles[1].clrLine.ToArgb());
			Assert.Equal(Color.Green.ToArgb(), styles[0].clrLine.ToArgb());
		}

		[Fact]
		public void TransformParametersShowTheirStoredTypeAndAreKeptWhenANumberIsBad()
		{
			// The stored type "Three-parameter method" is expected to select index 0 and hide the
			// scale box.
			CTransParamsInfo info = new CTransParamsInfo { Name = "local", ParamerType = "Three-parameter method" };
			using (FrmEditGeoTransParamrs form = new FrmEditGeoTransParamrs(info))
			{
				form.Show();
				Assert.Equal(0, Get<ComboBox>(form, "cmbTransType").SelectedIndex);
				Assert.False(Get<Control>(form, "txtScale").Visible);
				Get<Control>(form, "txtName").Text = "renamed";
				// One bad number gives a message, and nothing is written back: info.Name stays
				// "local" although the name box says "renamed".
				Get<Control>(form, "txtTranslateX").Text = "x";
				Click(form, "tbnOk");
				Assert.Equal(new[] { "Please enter valid numbers for all parameters." }, messages);
				Assert.Equal("local", info.Name);
			}
		}

		[Fact]
		public void LineStyleSetsSymbolWidthAndColour()
		{
			Project project = NewProjectWithPointLayer();
			Style style = new Style();
			FrmLineStyle frm = new FrmLineStyle(ref style);
			frm.Project = project;
			frm.Show();
			ListView symbols = Get<ListView>(frm, "lsvSymbol");
			symbols.Items[1].Selected = true;
			Get<NumericUpDown>(frm, "numWidth").Value = 3;
			Get<ColorPickerButton>(frm, "btnColor").SelectedColor = Color.Blue;
			Click(frm, "btnOk");
			Assert.Equal(DialogResult.OK, frm.DialogResult);
			// The expected symbol number is the list item's text, not its index.
			Assert.Equal(int.Parse(symbols.Items[1].Text), style.nLineStyle);
			Assert.Equal(3, style.nLineWidth);
			Assert.Equal(Color.Blue.ToArgb(), style.clrLine.ToArgb());
		}

		[Fact]
		public void CreatProjectCreatesTheProjectAndRefusesAnExistingOne()
		{
			Project project = new Project();
			SysMana.ProjectManager = project;
			FrmCreatProject frm = new FrmCreatProject(0);
			frm.Project = project;
			frm.Show();
			Get<Control>(frm, "txtFolder").Text = Path.Combine(dir, "new");
			// OK with a folder but no project name is refused with the first message.
			Click(frm, "btnOk");
			Assert.Equal(1, messages.Count);
			Get<Control>(frm, "txtProjectName").Text = "demo";
			// the new project's folder gets the transformation parameters from Config/
			Action removeConfig = PlaceConfigFile("CoordTransforParameter.db");
			try
			{
				Click(frm, "btnOk");
			}
			finally
			{
				removeConfig();
			}
			Assert.Equal(DialogResult.OK, frm.DialogResult);
			Assert.True(project.IsOpen);
			Assert.True(File.Exists(Path.Combine(dir, "new", "demo.emp")));

			// A second form with the same folder and name gets the second message and leaves
			// DialogResult at None, so it stays open.
			frm = new FrmCreatProject(0);
			frm.Project = project;
			frm.Show();
			Get<Control>(frm, "txtFolder").Text = Path.Combine(dir, "new");
			Get<Control>(frm, "txtProjectName").Text = "demo";
			Click(frm, "btnOk");
			Assert.Equal(2, messages.Count);
			Assert.Equal(DialogResult.None, frm.DialogResult);
		}

		[Fact]
		public void ProjectPropertyShowsTheProjectsMapAndLayers()
		{
			Project project = NewProjectWithPointLayer();
			Form frm = new FrmProjectProperty() { Project = project };
			frm.Show();
			Assert.Equal(project.Path, Get<Control>(frm, "txtPath").Text);
			Assert.Equal(project.Map.Name, Get<Control>(frm, "txtMapName").Text);
			Assert.Equal(new object[] { "pts" }, Get<ListBox>(frm, "lstLayers").Items.Cast<object>());
		}

		[Fact]
		public void LayerPropertyShowsTheLayerAndAppliesVisibilityAndScales()
		{
			Project project = NewProjectWithPointLayer();
			using (MapView view = new MapView())
			{
				Assert.True(view.Attach(project));
				FrmLayerProperty frm = new FrmLayerProperty();
				frm.MapView = view;
				frm.Layer = project.Map.GetLayer("pts");
				frm.Show();
				// "3" is the feature count from NewProjectWithPointLayer; SubItems[2] shows the
				// field's description.
				Assert.Equal("3", Get<Control>(frm, "txtFeatureCount").Text);
				ListViewItem field = Get<ListView>(frm, "lsvFields").Items.Cast<ListViewItem>().Single();
				Assert.Equal("name", field.Text);
				Assert.Equal("label", field.SubItems[2].Text);

				Get<CheckBox>(frm, "chkVisible").Checked = false;
				// "1:abc" is refused with a message and nothing is applied: the layer stays
				// visible although the box is unchecked. The next OK with "1:5000" applies both
				// changes, and the minimum scale becomes 1 / 5000 = 0.0002, compared to 9 decimal
				// places.
				Get<Control>(frm, "txtScaleMin").Text = "1:abc";
				Click(frm, "btnOk");
				Assert.Equal(1, messages.Count);
				Assert.True(project.Map.GetLayer("pts").IsVisible);

				Get<Control>(frm, "txtScaleMin").Text = "1:5000";
				Click(frm, "btnOk");
				Assert.Equal(DialogResult.OK, frm.DialogResult);
				Layer layer = project.Map.GetLayer("pts");
				Assert.False(layer.IsVisible);
				Assert.Equal(1 / 5000.0, layer.VisibleScaleMin, 9);
			}
		}

		[Fact]
		public void LegendIsAddedResizedInPlaceAndRemoved()
		{
			Project project = NewProjectWithPointLayer();
			using (Form host = new Form())
			{
				LayoutView layoutView = new LayoutView();
				UCLegend legend = new UCLegend();
				host.Controls.Add(layoutView);
				host.Controls.Add(legend);
				host.Show();
				Assert.True(layoutView.Attach(project));
				legend.layoutView = layoutView;
				legend.LoadLegendStyle();
				Get<Control>(legend, "txtWidth").Text = "500";
				// A height of 0 is refused with a message and adds no legend. With a height of 250
				// the next OK adds one. Changing the width to 600 then resizes that same legend in
				// place: it keeps its left and bottom and becomes 600 by 250.
				Get<Control>(legend, "txtHeight").Text = "0";
				Click(legend, "btnXOK");
				Assert.Equal(1, messages.Count);
				Func<LayoutElement[]> legends = () => Enumerable.Range(0, layoutView.MapLayout.LayoutElementCount)
					.Select(i => layoutView.MapLayout.GetLayoutElementAt(i)).Where(e => e.Type == LayoutElementType.LayoutLegend).ToArray();
				Assert.Empty(legends());
				Get<Control>(legend, "txtHeight").Text = "250";
				Click(legend, "btnXOK");
				Rectangle2D added = legends().Single().Bounds;
				Get<Control>(legend, "txtWidth").Text = "600";
				Click(legend, "btnXOK");
				Rectangle2D bounds = legends().Single().Bounds;
				Assert.Equal(new[] { added.Left, added.Bottom, 600, 250 }, new[] { bounds.Left, bounds.Bottom, bounds.Width, bounds.Height });

				// A fresh control that loads from the same layout shows width 600, so the size is
				// read from the legend in the layout.
				UCLegend reloaded = new UCLegend();
				reloaded.layoutView = layoutView;
				reloaded.LoadLegendStyle();
				Assert.Equal("600", Get<Control>(reloaded, "txtWidth").Text);

				Click(legend, "btnXRemove");
				Assert.Empty(legends());
			}
		}
	}
}
