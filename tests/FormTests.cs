using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Tests
{
	// Shared by the tests that drive MilaVo's forms: a temporary folder, the texts of the message boxes the code shows (each
	// is closed as soon as it opens), and finding or pressing a named control.
	public abstract class FormTests : IDisposable
	{
		protected readonly string dir;
		protected readonly List<string> messages = new List<string>();
		private readonly Timer closer = new Timer { Interval = 50 };

		protected FormTests(string prefix)
		{
			dir = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			closer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f.GetType().Name == "MessageBoxForm")
					{
						messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
						f.Close();
					}
			};
			closer.Start();
		}

		public virtual void Dispose()
		{
			closer.Dispose();
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}

		protected static T Get<T>(Control owner, string name) where T : Control
		{
			return (T)owner.Controls.Find(name, true).Single();
		}

		protected static void Click(Control owner, string button)
		{
			Get<ButtonX>(owner, button).PerformClick();
		}

		// Places MilaVo/Config/<name> in <parent of the program's folder>/Config, where the program reads it and the build
		// lays it out; the runner stands for the program. The returned action removes what was placed.
		public static Action PlaceConfigFile(string name)
		{
			string config = Path.Combine(Path.GetDirectoryName(Application.StartupPath), "Config");
			string file = Path.Combine(config, name);
			bool placedConfig = !Directory.Exists(config), placedFile = !File.Exists(file);
			Directory.CreateDirectory(config);
			if (placedFile)
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../MilaVo/Config", name), file);
			return delegate
			{
				if (placedFile) File.Delete(file);
				if (placedConfig) Directory.Delete(config);
			};
		}

		// Answers the next file dialog with path, or cancels it when path is null
		protected static void ChooseFile(string path)
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "DialogForm" && o.Visible);
				if (f == null) return;
				timer.Dispose();
				if (path == null)
				{
					f.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
					return;
				}
				f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				f.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			};
			timer.Start();
		}

		// Runs act on the form of type T once it is shown, e.g. a dialog the code under test opens modally
		protected static void WhenShown<T>(Action<T> act) where T : Form
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				T shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.IsHandleCreated);
				if (shown == null) return;
				timer.Dispose();
				act(shown);
			};
			timer.Start();
		}
	}
}
