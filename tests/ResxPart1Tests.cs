/*
 * Checks that the combo items FrmEditCoordSys loads from its resources are exactly the strings the
 * code parses: choosing the Beijing 1954 ellipsoid fills its axis, every unit item converts to a
 * known Unit in order, and a projection type survives a round trip to string and back.
 */
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using JalvoVik.Objects;
using MilaVo;
using Xunit;

namespace Tests
{
	// The resources of MilaVo's forms: combo items from the .resx must be the names the code compares with.
	public class ResxPart1Tests
	{
		[Fact]
		public void EditCoordSysCombosFromResourcesDriveTheCode()
		{
			using (FrmEditCoordSys frm = new FrmEditCoordSys())
			{
				ComboBoxEx ellipsoid = (ComboBoxEx)frm.Controls.Find("cmbEllipsoidType", true).Single();
				// IndexOf returns -1 if the name is missing from the items, which clears the
				// selection, so the axis check below would fail.
				ellipsoid.SelectedIndex = ellipsoid.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("GCS_Beijing_1954");
				// 6378245 is the semi-major axis that ToolsJobsTests' Shift also uses for
				// GCS_Beijing_1954.
				Assert.Equal("6378245", frm.Controls.Find("txtPrjAxis", true).Single().Text);
				ComboBoxEx units = (ComboBoxEx)frm.Controls.Find("cmbPrjDisUnits", true).Single();
				// Each item's text must parse to a Unit, and the order of the combo is fixed by
				// this list.
				Assert.Equal(new[] { Unit.AU_MILIMETER, Unit.AU_CENTIMETER, Unit.AU_INCH, Unit.AU_DECIMETER, Unit.AU_FOOT, Unit.AU_METER, Unit.AU_KILOMETER, Unit.AU_MILE, Unit.AU_DEGREE },
					units.Items.Cast<object>().Select(u => CTypeConver.StringToUnit(u.ToString())).ToArray());
				Assert.Equal(PrjObjectType.Mercator, CTypeConver.StringToPrjObjType(CTypeConver.PrjObjTypeToString(PrjObjectType.Mercator)));
			}
		}
	}
}
