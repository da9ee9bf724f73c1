// Stand-in for the data format converter DataConverter.exe, which is not part of this project and can't be had:
// MilaVo's "Data format converter" button starts it; it only opens a window that says what it stands for.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataConverter
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Form form = new Form { Text = "DataConverter (stand-in)", ClientSize = new Size(420, 120), StartPosition = FormStartPosition.CenterScreen };
			form.Controls.Add(new Label
			{
				Dock = DockStyle.Fill,
				TextAlign = ContentAlignment.MiddleCenter,
				Text = "Stand-in for DataConverter.exe, the data format converter.\nThe real program is not part of this project and can't be had."
			});
			Application.Run(form);
		}
	}
}
