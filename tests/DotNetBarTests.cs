using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace Tests
{
	public class DotNetBarTests
	{
		/// <summary>Sends a left click to the middle of a ToolStrip item, the way a user's click reaches the strip.</summary>
		private static void ClickAt(ToolStrip strip, ToolStripItem item)
		{
			Point p = new Point(item.Bounds.X + item.Bounds.Width / 2, item.Bounds.Y + item.Bounds.Height / 2);
			foreach (string name in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
				typeof(ToolStrip).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(strip, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
		}

		[Fact]
		public void RibbonButtonClickReachesHandlerUntilDisabled()
		{
			using (Office2007RibbonForm form = new Office2007RibbonForm())
			{
				RibbonControl ribbon = new RibbonControl { Dock = DockStyle.Top, Height = 120 };
				RibbonPanel panel = new RibbonPanel();
				RibbonBar bar = new RibbonBar { Dock = DockStyle.Left, Width = 200 };
				ItemContainer container = new ItemContainer();
				ButtonItem button = new ButtonItem { Name = "btnOpen", Text = "Open" };
				object sender = null;
				int clicks = 0;
				button.Click += (s, e) => { sender = s; clicks++; };
				container.SubItems.AddRange(new BaseItem[] { button });
				bar.Items.AddRange(new BaseItem[] { container });
				panel.Controls.Add(bar);
				ribbon.Controls.Add(panel);
				ribbon.Items.AddRange(new BaseItem[] { new RibbonTabItem { Text = "Start", Panel = panel, Checked = true } });
				form.Controls.Add(ribbon);
				form.Show();
				Application.DoEvents();

				ToolStrip strip = bar.Controls.OfType<ToolStrip>().Single();
				ToolStripItem shown = strip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Open");
				ClickAt(strip, shown);
				Assert.Equal(1, clicks);
				Assert.Same(button, sender);

				button.Enabled = false;
				ClickAt(strip, shown);
				Assert.Equal(1, clicks);
			}
		}

		[Fact]
		public void ItemsGivenTextAndWidthAfterJoiningANestedContainerShowWhole()
		{
			using (Form form = new Form())
			{
				RibbonBar bar = new RibbonBar { Dock = DockStyle.Left, Width = 230 };
				form.Controls.Add(bar);
				ItemContainer rows = new ItemContainer(), row1 = new ItemContainer(), row2 = new ItemContainer();
				TextBoxItem lon = new TextBoxItem(), lat = new TextBoxItem();
				CheckBoxItem check = new CheckBoxItem();
				bar.Items.AddRange(new BaseItem[] { rows, check });
				rows.SubItems.AddRange(new BaseItem[] { row1, row2 });
				row1.SubItems.AddRange(new BaseItem[] { new LabelItem { Text = "Longitude" }, lon });
				row2.SubItems.AddRange(new BaseItem[] { new LabelItem { Text = "Latitude" }, lat });
				// as the designer does: texts and widths after the items joined their containers
				lon.TextBoxWidth = lat.TextBoxWidth = 100;
				check.Text = "Navigation info";
				form.Show();
				Application.DoEvents();

				ToolStripItem[] shown = bar.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().ToArray();
				Assert.Equal(new[] { 100, 100 }, shown.OfType<ToolStripTextBox>().Select(i => i.Width));
				Assert.False(shown[1].Bounds.IntersectsWith(shown[2].Bounds));
				ToolStripControlHost box = shown.OfType<ToolStripControlHost>().Single(i => i.Control is CheckBox);
				Assert.Equal(box.Control.PreferredSize.Width, box.Control.Width);
			}
		}
	}
}
