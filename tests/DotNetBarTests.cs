/*
 * Checks how the DotNetBar controls behave as the program uses them: each RibbonBar shows its
 * items on a single ToolStrip child. The tests click that strip, read its items' bounds and
 * widths, and watch the items' events. The last test hosts mainFrm's layout tab area, read from
 * its private fields, in a plain form. It then opens and closes the element panel with splitter
 * clicks.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MilaVo;
using Xunit;

namespace Tests
{
	public class DotNetBarTests
	{
		/// <summary>Sends a left click to the middle of a ToolStrip item, the way a user's click reaches the strip.</summary>
		private static void ClickAt(ToolStrip strip, ToolStripItem item)
		{
			// This is the item's centre in the strip's coordinates. The mouse handlers are
			// protected, so they are invoked by reflection in the order a real click raises them.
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
				// Lets the form create its handles and lay out, so the shown items have real
				// bounds before the click.
				Application.DoEvents();

				ToolStrip strip = bar.Controls.OfType<ToolStrip>().Single();
				ToolStripItem shown = strip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Open");
				ClickAt(strip, shown);
				Assert.Equal(1, clicks);
				Assert.Same(button, sender);

				// Disabling the ButtonItem must also block clicks on its shown item, so the count
				// stays at 1.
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
				// Both boxes take the width given late, and the items of the two rows do not
				// overlap. The check box is as wide as its text needs, so text set after joining
				// still resizes it.
				Assert.Equal(new[] { 100, 100 }, shown.OfType<ToolStripTextBox>().Select(i => i.Width));
				Assert.False(shown[1].Bounds.IntersectsWith(shown[2].Bounds));
				ToolStripControlHost box = shown.OfType<ToolStripControlHost>().Single(i => i.Control is CheckBox);
				Assert.Equal(box.Control.PreferredSize.Width, box.Control.Width);
			}
		}

		[Fact]
		public void SwitchShowsItsStateAndAClickTurnsItOnAndOff()
		{
			using (Form form = new Form())
			{
				RibbonBar bar = new RibbonBar { Dock = DockStyle.Left, Width = 200 };
				SwitchButtonItem fill = new SwitchButtonItem();
				int changes = 0;
				fill.ValueChanged += delegate { changes++; };
				bar.Items.AddRange(new BaseItem[] { fill });
				form.Controls.Add(bar);
				form.Show();
				Application.DoEvents();

				ToolStrip strip = bar.Controls.OfType<ToolStrip>().Single();
				ToolStripItem shown = strip.Items.Cast<ToolStripItem>().Single();
				// The switch starts off. Each click flips Value, raises ValueChanged once and
				// relabels the shown item.
				Assert.Equal("OFF", shown.Text);
				ClickAt(strip, shown);
				Assert.Equal(new object[] { true, 1, "ON" }, new object[] { fill.Value, changes, shown.Text });
				ClickAt(strip, shown);
				Assert.Equal(new object[] { false, 2, "OFF" }, new object[] { fill.Value, changes, shown.Text });
			}
		}

		/// <summary>Sends a left button press and release to the control, as the window system delivers a click.</summary>
		private static void ClickOn(Control control, int x, int y)
		{
			MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
			// lParam holds y in the high 16 bits and x in the low ones. 0x201 and 0x202 are
			// WM_LBUTTONDOWN and WM_LBUTTONUP, and wParam 1 marks the pressed left button.
			IntPtr at = (IntPtr)((y << 16) | x);
			wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x201, (IntPtr)1, at) });
			wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x202, IntPtr.Zero, at) });
			Application.DoEvents();
		}

		[Fact]
		public void LayoutElementPanelOpensAtItsWidthOnASplitterClickAndShowsThePapersApply()
		{
			CGlobalVariables.softInfo = new SoftInfo();
			using (mainFrm main = new mainFrm())
			using (Form host = new Form { ClientSize = new Size(900, 600) })
			{
				// Reads mainFrm's private designer control fields by reflection.
				Func<string, Control> field = name => (Control)typeof(mainFrm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
				// The layout tab's area: the layout view, the splitter and the element panel, hosted as the main window lays them out
				Control area = field("panelEx1"), panel = field("panel1");
				ExpandableSplitter splitter = (ExpandableSplitter)field("expandableSplitter2");
				area.Dock = DockStyle.Fill;
				// The area is moved out of mainFrm into a 900 x 600 host form and docked to fill
				// it.
				host.Controls.Add(area);
				host.Show();
				// superTabControl1_SelectedTabChanged hides the panel on entering the layout tab
				panel.Visible = false;
				splitter.Expanded = false;
				Application.DoEvents();

				// A click at x = 1, halfway down the collapsed splitter, must expand it and show
				// the panel at 302 px wide.
				ClickOn(splitter, 1, splitter.Height / 2);
				Assert.True(panel.Visible);
				Assert.Equal(302, panel.Width);
				// The paper editor's Apply lies inside its panel
				Control paper = field("expandablePanel5"), apply = field("ucLayoutPaper2").Controls.Find("btnXOK", true).Single();
				// The Apply button's client rectangle is mapped to screen coordinates and then
				// into the paper panel's. The check therefore holds however deeply the button is
				// nested.
				Rectangle applyBounds = paper.RectangleToClient(apply.RectangleToScreen(apply.ClientRectangle));
				Assert.True(paper.ClientRectangle.Contains(applyBounds), applyBounds + " in " + paper.ClientRectangle);

				// A second click collapses the splitter and hides the panel again.
				ClickOn(splitter, 1, splitter.Height / 2);
				Assert.False(panel.Visible);
			}
		}
	}
}
