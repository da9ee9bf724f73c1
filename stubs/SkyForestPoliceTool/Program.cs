// Stand-in for the forest table tool SkyForestPoliceTool.exe, which is not part of this project and can't be had:
// MilaVo's forest table buttons start it; it only opens a window that says what it stands for.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SkyForestPoliceTool
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Form form = new Form { Text = "SkyForestPoliceTool (stand-in)", ClientSize = new Size(420, 120), StartPosition = FormStartPosition.CenterScreen };
			form.Controls.Add(new Label
			{
				Dock = DockStyle.Fill,
				TextAlign = ContentAlignment.MiddleCenter,
				Text = "Stand-in for SkyForestPoliceTool.exe, the forest table tool.\nThe real program is not part of this project and can't be had."
			});
			Application.Run(form);
		}
	}
}
