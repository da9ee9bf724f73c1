using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using MilaVo;
using Xunit;

namespace Tests
{
	// A new layer from a data dictionary: the Tools tab's "create data dictionary" (FrmCreateDataDictionary with FrmCreateLayer and
	// FrmCreateField) saves it as a .ddic made from Config/ProjectTemple.db, and the same screen imports it back.
	public class DictionaryLayerTests : FormTests
	{
		public DictionaryLayerTests() : base("ddic-") { }

		[Fact]
		public void LayerWithFieldsIsSavedToADictionaryAndImportedBackAndALayerWithoutTypeIsRefused()
		{
			// CreateConfigFile copies <parent of the program's folder>\Config\ProjectTemple.db
			Action removeConfig = PlaceConfigFile("ProjectTemple.db");
			try
			{
				string ddic = Path.Combine(dir, "survey.ddic");
				FrmCreateDataDictionary screen = new FrmCreateDataDictionary();
				screen.Show();
				WhenShown<FrmCreateLayer>(frm =>
				{
					Get<Control>(frm, "txtLayerName").Text = "wells";
					Click(frm, "btnOk");
					Get<ComboBox>(frm, "cmbLayerType").SelectedIndex = 2;
					Click(frm, "btnOk");
				});
				Click(screen, "btnAddLayer");
				Assert.Equal(new[] { "Please choose the layer type." }, messages);
				Get<AdvTree>(screen, "advLayer").SelectedIndex = 0;
				foreach (string[] field in new[] { new[] { "depth", "2" }, new[] { "owner", "0" } })
				{
					WhenShown<FrmCreateField>(frm =>
					{
						Get<Control>(frm, "txtFieldName").Text = field[0];
						Get<ComboBox>(frm, "cmbFieldType").SelectedIndex = int.Parse(field[1]);
						Click(frm, "btnOk");
					});
					Click(screen, "btnAddField");
				}
				// A cancelled save, and one whose file can't be made without the template, keep the screen and its entries
				ChooseFile(null);
				Click(screen, "btnOK");
				removeConfig();
				ChooseFile(ddic);
				Click(screen, "btnOK");
				removeConfig = PlaceConfigFile("ProjectTemple.db");
				Assert.True(screen.Visible);
				Assert.Single(messages);
				ChooseFile(ddic);
				Click(screen, "btnOK");
				Assert.Equal("The data dictionary was saved.", messages.Last());

				// A new dictionary screen imports the file: the layer and its fields with their types
				FrmCreateDataDictionary imported = new FrmCreateDataDictionary();
				imported.Show();
				ChooseFile(ddic);
				Click(imported, "btnImport");
				AdvTree layers = Get<AdvTree>(imported, "advLayer");
				Assert.Equal(new[] { "wells Polygon" }, layers.Nodes.Cast<Node>().Select(n => n.Text + " " + n.Cells.Cast<Cell>().Last().Text));
				layers.SelectedIndex = 0;
				Assert.Equal(new[] { "depth Double", "owner Text" }, Get<AdvTree>(imported, "advFields").Nodes.Cast<Node>().Select(n => n.Text + " " + n.Cells.Cast<Cell>().Last().Text));
				Assert.Equal(2, messages.Count);
			}
			finally
			{
				removeConfig();
			}
		}
	}
}
