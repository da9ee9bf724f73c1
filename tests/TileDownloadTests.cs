using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using DevComponents.DotNetBar;
using MilaVo;
using Xunit;

namespace Tests
{
	// The offline map download (FrmDownloader) against the tile server stand-in on the setting's default address, and the
	// stand-ins of the two outside programs that the main window starts.
	public class TileDownloadTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "tiles-" + Guid.NewGuid().ToString("N"));
		private readonly TileServer.Host server = new TileServer.Host("127.0.0.1", 8765);

		public TileDownloadTests()
		{
			Directory.CreateDirectory(dir);
			server.Start();
		}

		public void Dispose()
		{
			server.Stop();
			Directory.Delete(dir, true);
		}

		private static T Get<T>(Control owner, string name) where T : Control
		{
			return (T)owner.Controls.Find(name, true).Single();
		}

		private static string CommandLine(string proc)
		{
			try { return File.ReadAllText(proc + "/cmdline"); }
			catch (IOException) { return ""; }
		}

		[Fact]
		public void TilesOfTheAreaAreDownloadedAndMosaickedIntoTheOutputImage()
		{
			int messages = 0;
			Timer closer = new Timer { Interval = 50 };
			closer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
				{
					messages++;
					f.Close();
				}
			};
			closer.Start();
			CGlobalVariables.strLanguageType = "en-US";
			// The web map has no engine under Mono: the form starts at its centre 0, 0, road map, level 16. With no folder
			// chosen the download is refused with a message; then 1000 m around a centre typed in are downloaded.
			// The form caps the thread pool at 20; start that many at once, as in the program's own fresh process, so that the
			// tiles' requests do not wait for the pool to grow behind threads that earlier tests left.
			ThreadPool.SetMinThreads(20, 20);
			FrmDownloader frm = new FrmDownloader { _web = new WebBrowser() };
			frm.Show();
			Assert.Equal("0", Get<TextBox>(frm, "txtCenterLon").Text);
			Get<RadioButton>(frm, "rdbDefiendPos").Checked = true;
			Get<TextBox>(frm, "txtCenterLon").Text = "114.3";
			Get<TextBox>(frm, "txtCenterLat").Text = "30.6";
			Get<ButtonX>(frm, "btnDownLoad").PerformClick();
			Assert.Equal(1, messages);
			Assert.Empty(Directory.GetFileSystemEntries(dir));
			Get<TextBox>(frm, "txtPtah").Text = dir;
			Get<ButtonX>(frm, "btnDownLoad").PerformClick();
			string[] output = new string[0];
			for (int i = 0; i < 600 && (output.Length == 0 || messages < 2); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
				output = Directory.GetFiles(dir, "*.tif");
			}
			// With proxies chosen, their button fetches again once its first fetch has finished
			Get<RadioButton>(frm, "rdbUseProxy").Checked = true;
			FieldInfo fetch = typeof(FrmDownloader).GetField("InitProxtThread", BindingFlags.NonPublic | BindingFlags.Instance);
			Get<ButtonX>(frm, "btnGetProxy").PerformClick();
			Thread first = (Thread)fetch.GetValue(frm);
			first.Join();
			Get<ButtonX>(frm, "btnGetProxy").PerformClick();
			Assert.NotSame(first, fetch.GetValue(frm));
			((Thread)fetch.GetValue(frm)).Join();
			closer.Dispose();
			frm.Dispose();

			// 1000 m around the centre at level 16, in the tiles that hold its corners
			Func<double, int> tx = lon => (int)((lon + 180) / 360 * 65536);
			Func<double, int> ty = lat => (int)((0.5 - Math.Log(Math.Tan(Math.PI / 4 + lat * Math.PI / 360)) / (2 * Math.PI)) * 65536);
			double dLon = 500 / (111320 * Math.Cos(30.6 * Math.PI / 180)), dLat = 500 / 110574.0;
			int x1 = tx(114.3 - dLon), x2 = tx(114.3 + dLon), y1 = ty(30.6 + dLat), y2 = ty(30.6 - dLat);
			Assert.Equal(new[] { Path.Combine(dir, x1 + "-" + y1 + ".tif") }, output);
			Assert.Empty(Directory.GetFiles(dir, "*.png"));
			using (Bitmap mosaic = new Bitmap(output[0]))
			{
				Assert.Equal(new Size(256 * (x2 - x1 + 1), 256 * (y2 - y1 + 1)), mosaic.Size);
				Assert.True(x2 > x1 && y2 > y1);
				for (int x = x1; x <= x2; x++)
					for (int y = y1; y <= y2; y++)
						Assert.Equal(TileServer.Host.Colour(x, y).ToArgb(), mosaic.GetPixel((x - x1) * 256 + 128, (y - y1) * 256 + 128).ToArgb());
			}
			// its world file puts the upper left pixel at the west edge of tile x1
			string[] world = File.ReadAllLines(Path.ChangeExtension(output[0], ".tfw"));
			Assert.Equal(x1 / 65536.0 * 360 - 180, double.Parse(world[4]), 4);
			Assert.Equal(2, messages);
		}

		// The main window's buttons start the two outside programs' stand-ins from beside its run folder out/bin, and wait for
		// them (mainFrm.StartProcess, found by name while mainFrm is still joining MilaVo's build)
		[Fact]
		public void OutsideProgramsStartFromThePathsTheMainWindowUses()
		{
			string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../out/bin"));
			MethodInfo start = typeof(FrmDownloader).Assembly.GetType("MilaVo.mainFrm", true).GetMethod("StartProcess");
			foreach (string exe in new[] { bin.Remove(bin.LastIndexOf('/') + 1) + "DataConverter/DataConverter.exe",
				bin.Remove(bin.LastIndexOf('/') + 1) + "ForestTable/SkyForestPoliceTool.exe", bin + "\\..\\ForestTable\\SkyForestPoliceTool.exe" })
			{
				Thread caller = new Thread(() => start.Invoke(null, new object[] { exe }));
				caller.Start();
				string proc = null;
				for (int i = 0; i < 100 && proc == null; i++)
				{
					Thread.Sleep(100);
					proc = Directory.GetDirectories("/proc").FirstOrDefault(d => char.IsDigit(Path.GetFileName(d)[0]) && CommandLine(d).Contains(exe + "\0"));
				}
				Assert.NotNull(proc);
				Thread.Sleep(1000);
				Assert.True(caller.IsAlive, "the button waits while the program's window is open");
				System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(proc))).Kill();
				Assert.True(caller.Join(10000));
			}
		}
	}
}
