using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevComponents.DotNetBar;
using MilaVo;
using Xunit;

namespace Tests
{
	// MilaVo's start path reads <parent of the program's folder>\Config\... and Application.StartupPath is the folder of the
	// process's program, here the test runner. So the test lays out a run folder as the build lays out out/ (bin\ with the
	// program and the data files, Config\, Resource\), copies the runner into its bin\, and runs the same test there.
	public class MainFrmTests
	{
		private const string RunRoot = "MILAVO_TEST_RUN_ROOT";
		private static readonly string Repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(MainFrmTests).Assembly.Location), "../../../.."));

		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		[Fact]
		public void StartFillsRecentPathsAndUnitsAndLanguageItemWritesSettings()
		{
			string root = Environment.GetEnvironmentVariable(RunRoot);
			if (root != null)
			{
				StartInRunFolder(root);
				return;
			}
			root = Path.Combine(Path.GetTempPath(), "milavo-run-" + Guid.NewGuid().ToString("N"));
			string bin = Path.Combine(root, "bin");
			Directory.CreateDirectory(bin);
			foreach (string dir in new[] { "Config", "Resource" })
			{
				Directory.CreateDirectory(Path.Combine(root, dir));
				foreach (string file in Directory.GetFiles(Path.Combine(Repo, "MilaVo", dir)))
					File.Copy(file, Path.Combine(root, dir, Path.GetFileName(file)));
			}
			foreach (string file in Directory.GetFiles(Path.Combine(Repo, "MilaVo", "Data")))
				File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
			string runner = Environment.GetCommandLineArgs()[0];
			foreach (string file in Directory.GetFiles(Path.GetDirectoryName(runner)))
				File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
			string config = Path.Combine(root, "Config", "ConfigFile.xml");
			XDocument doc = XDocument.Load(config);
			doc.Root.Element("RecentPaths").Element("Path1").Value = "/data/parcels.emp";
			doc.Root.Element("RecentPaths").Element("Path2").Value = "/data/roads.emp";
			XElement units = doc.Root.Element("UnitSettings").Element("en-US");
			units.Element("LengUnit").Value = "km";
			units.Element("AreaUnit").Value = "hm²";
			units.Element("AngleUnit").Value = "°′″";
			doc.Save(config);

			ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" -noshadow -parallel none -method {2}.{3}",
				Path.Combine(bin, Path.GetFileName(runner)), typeof(MainFrmTests).Assembly.Location, typeof(MainFrmTests).FullName,
				nameof(StartFillsRecentPathsAndUnitsAndLanguageItemWritesSettings)));
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.EnvironmentVariables[RunRoot] = root;
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			try
			{
				using (Process child = Process.Start(start))
				{
					string output = child.StandardOutput.ReadToEnd();
					Assert.True(child.WaitForExit(180000), output);
					Assert.True(child.ExitCode == 0, output);
				}
				XDocument settings = XDocument.Load(Path.Combine(root, "Config", "SystemSettings.xml"));
				Assert.Equal("zh-TW", settings.Root.Element("Language").Element("LanguageType").Value);
			}
			finally
			{
				Directory.Delete(root, true);
			}
		}

		// Runs in the child, whose program folder is <root>\bin: the start path as Program.Main takes it, without the splash.
		private static void StartInRunFolder(string root)
		{
			Assert.Equal(Path.Combine(root, "bin"), Application.StartupPath);
			JalvoVik.Objects.API.Init();
			typeof(mainFrm).Assembly.GetType("MilaVo.Program").GetMethod("SetLanguage").Invoke(null, null);
			Assert.Equal("en-US", CGlobalVariables.strLanguageType);
			using (mainFrm form = new mainFrm())
			{
				form.Show();
				Application.DoEvents();
				Assert.Equal("MilaVo", form.Text);
				List<BaseItem> recent = Field<GalleryContainer>(form, "galleryContainer1").SubItems.ToList();
				Assert.Equal(new[] { "Recent Projects", "parcels", "roads" }, recent.Select(item => item.Text));
				Assert.Equal(new[] { "km", "hm²", "°′″" }, new[] { "MapDisUnitCmb", "MapAreaUnitCmb", "MapAngUnitCmb" }.Select(name => Field<ComboBoxItem>(form, name).Text));

				// The language item saves the choice and says so in a message box, which a timer closes.
				Timer closer = new Timer { Interval = 200 };
				closer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
						open.Close();
				};
				closer.Start();
				typeof(mainFrm).GetMethod("btnZHTW_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Field<ButtonItem>(form, "btnZHTW"), EventArgs.Empty });
				closer.Stop();
				Assert.Equal("Traditional Chinese", Field<ButtonItem>(form, "MapLanguageType").Text);
			}
		}
	}
}
