/*
 * Runs the real-time features of MilaVo end to end against a DataTransServer host on a loopback
 * port: the socket message reader, the user management form, the locus export form and the main
 * window. Each test instance gets its own temporary folder and a WinForms timer that answers every
 * message box and records its text in boxes, so tests can assert on exactly which prompts appeared
 * and in what order. Wait pumps the message loop until a condition holds, and Member, Click and
 * Set reach private fields, handlers and child controls. The main-window test runs itself a second
 * time in a child process inside a copied folder layout, and the RunRoot environment variable
 * tells the two runs apart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using JalvoVik.Objects;
using MilaVo;
using Xunit;

namespace Tests
{
	// The Real-time tab's jobs: the main window, the message reader and the user and locus forms, against the
	// DataTransService stand-in on a free loopback port.
	public class RealTimeJobsTests : IDisposable
	{
		/// <summary>
		/// Name of the environment variable that marks the child run; its value is the run folder
		/// laid out by the parent process.
		/// </summary>
		private const string RunRoot = "MILAVO_RT_RUN_ROOT";
		/// <summary>
		/// Four directory levels above the test assembly's folder; the tests read MilaVo/Data,
		/// MilaVo/Config and MilaVo/Resource beneath it.
		/// </summary>
		private static readonly string Repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(RealTimeJobsTests).Assembly.Location), "../../../.."));
		/// <summary>
		/// A fresh Guid per test instance keeps databases and exported files apart between tests;
		/// Dispose deletes the folder.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "realtime-" + Guid.NewGuid().ToString("N"));
		// Message boxes are read and answered (OK or Yes) as soon as they open
		private readonly List<string> boxes = new List<string>();
		/// <summary>
		/// A Forms timer raises Tick through the message loop, so boxes are only answered while
		/// something pumps messages, such as DoEvents in Wait or the loop a shown box runs.
		/// </summary>
		private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };

		public RealTimeJobsTests()
		{
			Directory.CreateDirectory(dir);
			// Each tick handles every open box, so several boxes opened between ticks are all
			// recorded and closed in one pass.
			closer.Tick += delegate
			{
				// ToList takes a snapshot first, because clicking a box closes it and changes
				// Application.OpenForms while it is being enumerated.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
				{
					// Reads the private msgbox_text field by reflection; if that field were absent
					// GetField would return null and this line would throw inside the tick.
					boxes.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
					// The ampersand is stripped because it marks a mnemonic in button text, so
					// "&OK" and "OK" both match; First throws if the box has neither an OK nor a
					// Yes button.
					f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "OK" || b.Text.Replace("&", "") == "Yes").PerformClick();
				}
			};
			closer.Start();
		}

		/// <summary>
		/// The collection and finalizer pass let objects still holding files in the folder release
		/// them, so the recursive delete can succeed; a delete that still fails with IOException is
		/// ignored rather than failing the test.
		/// </summary>
		public void Dispose()
		{
			closer.Dispose();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}

		/// <summary>
		/// Finds a free port by binding a listener to port 0 and reading the port the OS assigned,
		/// then releases it for the host. The host is already started on return, and the caller
		/// must Stop it.
		/// </summary>
		private static DataTransServer.Host Server(out string url)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			// The trailing slash matters because this string is assigned directly as a service Url
			// by the callers.
			url = "http://127.0.0.1:" + port + "/";
			DataTransServer.Host host = new DataTransServer.Host("127.0.0.1", port);
			host.Start();
			return host;
		}

		/// <summary>
		/// Looks for a field first and only then for a method, so a field with the given name
		/// always wins and args are ignored. For example, Member(form, "btnItemOpenServer_Click",
		/// null, EventArgs.Empty) invokes the handler with sender null. GetMethod throws
		/// AmbiguousMatchException if the name is overloaded.
		/// </summary>
		private static object Member(object owner, string name, params object[] args)
		{
			BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
			System.Reflection.FieldInfo field = owner.GetType().GetField(name, flags);
			return field != null ? field.GetValue(owner) : owner.GetType().GetMethod(name, flags).Invoke(owner, args);
		}

		/// <summary>
		/// Polls at most 200 times at 50 ms (about 10 s), pumping messages each round so timers,
		/// box answering and UI updates run; the final assert turns a timeout into a test failure.
		/// </summary>
		private static void Wait(Func<bool> done)
		{
			for (int i = 0; i < 200 && !done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.True(done());
		}

		/// <summary>
		/// Controls.Find searches nested containers and the first match is taken; DoEvents lets any
		/// message the click posted run before the caller asserts.
		/// </summary>
		private static void Click(Form form, string button)
		{
			((Button)form.Controls.Find(button, true)[0]).PerformClick();
			Application.DoEvents();
		}

		private static void Set(Form form, string box, string text)
		{
			form.Controls.Find(box, true)[0].Text = text;
		}

		/// <summary>
		/// Three texts of 16, 2 and 1 characters must each come out of the reader as one whole
		/// message. The reader also reports the user list when u1 logs in, so four events are
		/// expected in all.
		/// </summary>
		[Fact]
		public void TextMessagesOfAnyLengthArriveWhole()
		{
			string url;
			DataTransServer.Host host = Server(out url);
			try
			{
				// SysMana.DataTrans is shared static state, so the finally block resets it to null
				// for the tests that follow.
				SysMana.DataTrans = new MilaVo.DataTransService.DataTransService { Url = url };
				SysMana.DataTrans.ManagerLogin("000000", "000000", dir);
				SysMana.DataTrans.ReceMessage("000000");
				// A second client on the same URL plays the field device that logs in as u1 and
				// sends the texts.
				MilaVo.DataTransService.DataTransService device = new MilaVo.DataTransService.DataTransService { Url = url };
				device.Login("u1", "p");
				foreach (string text in new[] { "reached the gate", "ok", "k" })
					device.SendMessage("u1", text);
				SocketMsgAnalyst analyst = new SocketMsgAnalyst();
				List<string> got = new List<string>();
				// The list is locked on every access because the reader raises NewMessage from its
				// own thread while Wait reads the count on the test thread.
				analyst.NewMessage += (msg, id, type) => { lock (got) got.Add(type + " " + id + " " + msg); };
				analyst.ListenMessage();
				Wait(() => { lock (got) return got.Count == 4; });
				// Clearing isReceive and disposing the heartbeat timer stop the reader before the
				// host is stopped in finally.
				analyst.isReceive = false;
				analyst.timerHB.Dispose();
				Thread.Sleep(1000);	// the reader's thread ends within its 0.5 s poll, before the server stops
				// The assertion compares order as well as content: the user-list entry comes
				// first, then the messages in the order they were sent.
				Assert.Equal(new[] { MsgType.用户列表 + " u1 D2000000|u1|", MsgType.消息 + " u1 reached the gate", MsgType.消息 + " u1 ok", MsgType.消息 + " u1 k" }, got);
			}
			finally
			{
				SysMana.DataTrans = null;
				host.Stop();
			}
		}

		/// <summary>
		/// Adding, editing and deleting a user through FormUserMana. The locus point recorded after
		/// the first add has to survive the delete, so re-adding u1 finds exactly one point.
		/// </summary>
		[Fact]
		public void RegisteredUserGetsALocusTableIsEditedAndRemovedAndKeepsItsLocusWhenAddedAgain()
		{
			string db = Path.Combine(dir, "UserInfoDB.db");
			// A copy of the repository's user database is used so the test's inserts and deletes
			// never touch the original file.
			File.Copy(Path.Combine(Repo, "MilaVo", "Data", "UserInfoDB.db"), db);
			// The connection string is process-wide, so UserInfoMana created next reads the copied
			// file.
			DBUtility.DbHelperSQLite.SetConnectionString(db);
			SysMana.UserMana = new UserInfoMana();
			// The locus database lives in the test folder; RecordLocus below writes into the table
			// the add creates for u1.
			SysMana.LocusManager = new LocusMana { locusFilePath = Path.Combine(dir, "RealTimeLocus.db") };
			using (FormUserMana form = new FormUserMana())
			{
				form.Show();
				Set(form, "txtUserName", "u1");
				Set(form, "txtFullName", "Ann");
				Click(form, "btnAdd");
				SysMana.LocusManager.RecordLocus("114.25", "30.5", "u1");
				Set(form, "txtContact", "555-0101");
				Click(form, "btnEdit");
				Assert.Equal("555-0101", SysMana.UserMana.GetModel("u1").Contact);
				// Changing the name and pressing Edit must not create or rename a user; it
				// produces the first recorded box.
				Set(form, "txtUserName", "u9");
				Click(form, "btnEdit");
				Assert.Null(SysMana.UserMana.GetModel("u9"));

				Set(form, "txtUserName", "u1");
				// The delete confirmation is answered Yes by the timer, and its text is the second
				// recorded box.
				Click(form, "btnDelete");
				Assert.False(SysMana.UserMana.Exists("u1"));
				// The form still holds u1's fields, so Add re-creates the same user.
				Click(form, "btnAdd");
				Assert.True(SysMana.UserMana.Exists("u1"));
				// The range from today's midnight to tomorrow covers the point recorded earlier in
				// this test.
				Assert.Single(SysMana.LocusManager.ReadLocus("u1", DateTime.Today, DateTime.Now.AddDays(1)).Rows.Cast<DataRow>());
			}
			// Successful adds and edits open no box, so only the refused edit and the delete
			// confirmation are recorded.
			Assert.Equal(new[] { "Select an existing user to edit (the user name cannot be changed).", "Delete the user u1?" }, boxes);
		}

		[Fact]
		public void LocusIsExportedForTheChosenRangeAndAnUnknownUserIsNot()
		{
			// UserMana is cleared here, so the export below runs with only the locus manager set.
			SysMana.UserMana = null;
			SysMana.LocusManager = new LocusMana { locusFilePath = Path.Combine(dir, "RealTimeLocus.db") };
			SysMana.LocusManager.CreatLocusTable("u1");
			SysMana.LocusManager.RecordLocus("114.25", "30.5", "u1");
			DbHelperSQLiteEx helper = new DbHelperSQLiteEx();
			helper.SetConnectionString(SysMana.LocusManager.locusFilePath);
			// A second row inserted directly into u1's table, with a timestamp long before the
			// range the form uses, so the export has to leave it out.
			helper.ExecuteSql("insert into User_u1 values('100', '20', '2020-01-01 08:00:00')", null);
			string xls = Path.Combine(dir, "u1.xls");
			using (FormExportLocus form = new FormExportLocus())
			{
				form.Show();
				// ExportLocus is invoked by reflection with a user id and a target path and
				// returns whether a file was written.
				Assert.True((bool)Member(form, "ExportLocus", "u1", xls));
				// u2 has no locus table, so the export reports false, and the check at the end
				// confirms no file was created.
				Assert.False((bool)Member(form, "ExportLocus", "u2", Path.Combine(dir, "u2.xls")));
			}
			using (FileStream fs = File.OpenRead(xls))
			{
				NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
				Assert.Equal("u1", sheet.SheetName);
				// LastRowNum 2 means the sheet has rows 0 to 2, and only row 2 holds a point: the
				// recent one, with longitude and latitude kept as text.
				Assert.Equal(2, sheet.LastRowNum);
				Assert.Equal(new[] { "114.25", "30.5" }, new[] { 0, 1 }.Select(c => sheet.GetRow(2).GetCell(c).StringCellValue));
			}
			Assert.False(File.Exists(Path.Combine(dir, "u2.xls")));
		}

		// MilaVo reads DataTrans.ini from <parent of the program's folder>\Config, and Application.StartupPath is the folder of
		// the process's program, here the test runner: so, as MainFrmTests does, the runner is copied into a run folder laid out
		// as out/ and runs this same test there.
		[Fact]
		public void MainWindowServesFieldUsersOnTheSavedLoopbackAddressAndStops()
		{
			// In the child process RunRoot is set, so the test serves from the prepared folder and
			// returns without spawning anything further.
			string root = Environment.GetEnvironmentVariable(RunRoot);
			if (root != null)
			{
				ServeInRunFolder(root);
				return;
			}
			// Builds run/bin, run/Config and run/Resource, so the program's folder (bin) has
			// Config as a sibling under its parent.
			root = Path.Combine(dir, "run");
			string bin = Path.Combine(root, "bin");
			Directory.CreateDirectory(bin);
			foreach (string sub in new[] { "Config", "Resource" })
			{
				Directory.CreateDirectory(Path.Combine(root, sub));
				foreach (string file in Directory.GetFiles(Path.Combine(Repo, "MilaVo", sub)))
					File.Copy(file, Path.Combine(root, sub, Path.GetFileName(file)));
			}
			// Under mono, the first command-line argument is the path of the test runner
			// executable, and its whole folder is copied into bin.
			string runner = Environment.GetCommandLineArgs()[0];
			foreach (string file in Directory.GetFiles(Path.Combine(Repo, "MilaVo", "Data")).Concat(Directory.GetFiles(Path.GetDirectoryName(runner))))
				File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
			// mono runs the copied runner on this test assembly for this one method only, without
			// shadow copying and without parallel runs.
			ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" -noshadow -parallel none -method {2}.{3}",
				Path.Combine(bin, Path.GetFileName(runner)), typeof(RealTimeJobsTests).Assembly.Location, typeof(RealTimeJobsTests).FullName,
				nameof(MainWindowServesFieldUsersOnTheSavedLoopbackAddressAndStops)));
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.EnvironmentVariables[RunRoot] = root;
			// MONO_IOMAP=all makes mono resolve paths case-insensitively and accept backslash
			// separators, so the program's Windows-style paths resolve.
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process child = Process.Start(start))
			{
				// Standard output is read to the end before waiting for exit, so a full pipe
				// buffer cannot block the child.
				string output = child.StandardOutput.ReadToEnd();
				// Allows the child 180 s; on failure, the child's output becomes the assertion
				// message.
				Assert.True(child.WaitForExit(180000), output);
				Assert.True(child.ExitCode == 0, output);
				// The runner's summary line must report exactly one test and no errors or
				// failures.
				Assert.Contains("Total: 1, Errors: 0, Failed: 0", output);
			}
		}

		private void ServeInRunFolder(string root)
		{
			// The saved settings name the stand-in on 127.0.0.1, which is none of the machine's interface addresses
			string url;
			DataTransServer.Host host = Server(out url);
			string port = new Uri(url).Port.ToString(), save = Path.Combine(root, "save");
			// Writes DataTrans.ini with the save folder and the host's port before mainFrm is
			// built, since the form reads these settings when it opens.
			File.WriteAllText(Path.Combine(root, "Config", "DataTrans.ini"), "[DataSavePath]\nPath=" + save + "\n[ServerInfo]\nIPAdress=127.0.0.1\nPort=" + port + "\n");
			MilaVo.DataTransService.DataTransService device = new MilaVo.DataTransService.DataTransService { Url = url };
			API.Init();
			// Program is looked up by name on MilaVo's assembly and SetLanguage is invoked
			// statically with no arguments.
			typeof(mainFrm).Assembly.GetType("MilaVo.Program").GetMethod("SetLanguage").Invoke(null, null);
			using (mainFrm form = new mainFrm())
			{
				form.Show();
				Application.DoEvents();
				// The IP combo, port box and save path box must show the values just written to
				// the ini file.
				Assert.Equal(new[] { "127.0.0.1", port, save }, new[] { ((ComboBoxItem)Member(form, "cbxItemIPs")).Text, ((TextBoxItem)Member(form, "txtItemPort")).Text, ((Control)Member(form, "txtDataTransSavePath")).Text });
				foreach (string id in new[] { "u1", "u2" })
				{
					// Both users get a locus table, which is where their position messages are
					// recorded.
					SysMana.UserMana.Add(new UserInfo(id, "p", "Field " + id, "555", ""));
					SysMana.LocusManager.CreatLocusTable(id);
				}
				// A project in longitude/latitude, where the users' positions are shown
				Project project = (Project)Member(form, "mainProject");
				Assert.True(project.Create(Path.Combine(root, "survey.emp")));
				project.Map.CreateLayer(GeometryType.GeoPoint, Path.Combine(root, "wells.emd")).CoordSys = CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");

				// The open handler is invoked directly; the close button becoming enabled is the
				// sign that the server is running.
				Member(form, "btnItemOpenServer_Click", null, EventArgs.Empty);
				Wait(() => ((ButtonItem)Member(form, "btnItemCloseServer")).Enabled);
				Assert.Equal(save, host.Service.SavePath);
				device.Login("u1", "p");
				device.Login("u2", "p");
				// Messages starting with PT carry "longitude|latitude" and are recorded as
				// positions without a box. Only the plain text from u2 is shown, after the login
				// notice.
				device.SendMessage("u1", "PT114.25|30.5");
				device.SendMessage("u2", "PT114.3|30.55");
				device.SendMessage("u2", "on my way");
				Wait(() => boxes.Contains("on my way"));
				Assert.Equal(new[] { "Logged in to the server.", "on my way" }, boxes);

				// The online list, each position recorded and shown, the map centred on a user from the list
				Resco.Controls.AdvancedList.AdvancedList list = (Resco.Controls.AdvancedList.AdvancedList)Member(form, "advListUser");
				// Column 1 of each row in the online list holds the user id.
				Assert.Equal(new object[] { "u1", "u2" }, list.DataRows.Select(r => r[1]));
				DataTable locus = SysMana.LocusManager.ReadLocus("u2", DateTime.Today, DateTime.Now.AddDays(1));
				Assert.Equal("114.3 30.55", locus.Rows[0]["lng"] + " " + locus.Rows[0]["lat"]);
				// RemoveElment returns how many elements it removed, so exactly one u2_LOC element
				// proves u2's position was drawn on the tracking layer.
				Assert.Equal(1, project.Map.TrackingLayer.RemoveElment("u2_LOC"));
				// Clicking cell 1 of row 0, which is u1, centres the map on u1's recorded
				// position.
				Member(form, "advListUser_ButtonClick", list, new Resco.Controls.AdvancedList.CellEventArgs(list.DataRows[0], 1));
				Assert.Equal(new[] { 114.25, 30.5 }, new[] { project.Map.Center.X, project.Map.Center.Y });
				// What the locus view hands to the web map: the track as a KML line, longitude first
				Assert.Contains("<coordinates>114.3,30.55,0 </coordinates>", (string)Member(form, "CreateLineStringKml", locus, "u2", "", ""));

				// Closing the server enables the open button again, while the host still lists
				// both users as logged in.
				Member(form, "btnItemCloseServer_Click", null, EventArgs.Empty);
				Assert.True(((ButtonItem)Member(form, "btnItemOpenServer")).Enabled);
				Assert.Equal(new[] { "u1", "u2" }, host.Service.GetUserList());
				// Started again, the service shows each message once
				Member(form, "btnItemOpenServer_Click", null, EventArgs.Empty);
				Wait(() => ((ButtonItem)Member(form, "btnItemCloseServer")).Enabled);
				device.SendMessage("u1", "again");
				Wait(() => boxes.Contains("again"));
				// The predicate sleeps a second before counting, so a second copy of "again" would
				// have time to arrive and fail the count of one.
				Wait(() => { Thread.Sleep(1000); return boxes.Count(b => b == "again") == 1; });
				Member(form, "btnItemCloseServer_Click", null, EventArgs.Empty);
			}
			// Gives the reader thread time to end before the host stops, as in the first test.
			Thread.Sleep(1000);
			host.Stop();
		}
	}
}
