/*
 * Exercises forms built from their resources doing real work. The import form copies a folder tree
 * into a device folder named by RAPI_DEVICE_DIR, and the map title panel offers only font heights
 * its apply step accepts. Each test instance gets its own temporary folder, and Dispose clears the
 * process-wide environment variable along with the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MilaVo;
using Xunit;

namespace Tests
{
	// Forms laid out from their .resx (resx part 2) doing their job.
	public class ResxPart2Tests : IDisposable
	{
		/// <summary>
		/// A Guid makes the folder unique per test instance; Dispose deletes it and ignores an
		/// IOException.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "resx2-" + Guid.NewGuid().ToString("N"));

		public ResxPart2Tests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			// Environment variables are process-wide, so this one is cleared to keep it from
			// reaching later tests.
			Environment.SetEnvironmentVariable("RAPI_DEVICE_DIR", null);
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}

		/// <summary>
		/// The source has a file at the top and one in a subfolder, so this test shows the copy is
		/// recursive.
		/// </summary>
		[Fact]
		public void ImportDataCopiesTheFolderWithItsSubfoldersToTheDevice()
		{
			string source = Path.Combine(dir, "Survey1");
			Directory.CreateDirectory(Path.Combine(source, "photos"));
			File.WriteAllText(Path.Combine(source, "points.txt"), "1\t2");
			File.WriteAllText(Path.Combine(source, "photos", "p1.jpg"), "jpeg");
			string device = Path.Combine(dir, "device");
			Directory.CreateDirectory(device);
			// The import form treats this folder as the connected device.
			Environment.SetEnvironmentVariable("RAPI_DEVICE_DIR", device);

			using (FrmImportData frm = new FrmImportData())
			{
				frm.Show();
				ButtonX import = (ButtonX)frm.Controls.Find("btnImport", true).Single();
				// Import stays disabled until Connect succeeds, and then becomes enabled.
				Assert.False(import.Enabled);
				((TextBoxX)frm.Controls.Find("txtPath", true).Single()).Text = source;
				((ButtonX)frm.Controls.Find("btnConnect", true).Single()).PerformClick();
				Assert.True(import.Enabled);
				import.PerformClick();
				// The copy runs on the form's private _thread, so the test joins it for up to 10 s
				// before leaving the using block and checking files.
				Thread worker = (Thread)typeof(FrmImportData).GetField("_thread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
				Assert.True(worker.Join(10000));
			}
			// The folder lands on the device under My Documents/FieldData, keeping the source
			// folder's own name.
			string copied = Path.Combine(device, "My Documents", "FieldData", "Survey1");
			Assert.Equal("1\t2", File.ReadAllText(Path.Combine(copied, "points.txt")));
			Assert.Equal("jpeg", File.ReadAllText(Path.Combine(copied, "photos", "p1.jpg")));
		}

		/// <summary>
		/// The font-size combo must hold 13 entries, each of which parses as a positive integer.
		/// </summary>
		[Fact]
		public void MapTitlePanelOffersTheTextHeightsItsApplyAccepts()
		{
			using (UCMappintTitle title = new UCMappintTitle())
			{
				ComboBox sizes = (ComboBox)title.Controls.Find("cbxFontSize", true).Single();
				Assert.Equal(13, sizes.Items.Count);
				Assert.All(sizes.Items.Cast<string>(), s => Assert.True(int.Parse(s) > 0));
			}
		}
	}
}
