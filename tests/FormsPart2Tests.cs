/*
 * Drives MilaVo forms through their named controls and checks what they write: SQLite user and
 * locus tables, vector layer files, a converted project and a task server. Each test builds its
 * fixtures under a folder unique to the test instance and sets the SysMana members the form reads.
 * It then shows the form, fills controls found with Find and presses buttons with Click, which
 * also dismisses any modal message box the button opens. Results are read back through the data
 * classes, and Dispose removes the folder after finalizers have run.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using JalvoVik.Objects;
using MilaVo;
using Xunit;

namespace Tests
{
	// MilaVo's user, locus, post-processing, DiJi conversion and task forms, driven through their buttons as a user would.
	public class FormsPart2Tests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own empty folder,
		/// created by the constructor.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "forms2-" + Guid.NewGuid().ToString("N"));

		public FormsPart2Tests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			// Runs pending finalizers first so that objects still holding files in the folder can
			// release them; a delete that still fails with IOException is ignored and leaves the
			// folder behind.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			// Searches the whole control tree and takes the first match; a missing name throws
			// IndexOutOfRangeException, and a control of another type throws InvalidCastException.
			return (T)form.Controls.Find(name, true)[0];
		}

		// Clicks a button of a shown form; a message box it opens is closed by a timer.
		private static void Click(Form form, string button)
		{
			// PerformClick does not return while a message box it opened is showing, but that
			// box's message loop still raises Tick every 200 ms, which closes every modal form
			// other than the one clicked; disposing the timer stops it once the click returns.
			using (Timer timer = new Timer { Interval = 200 })
			{
				timer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
						if (open != form && open.Modal) open.Close();
				};
				timer.Start();
				Find<Button>(form, button).PerformClick();
			}
			// Handles messages left queued by the click before the test reads the controls.
			Application.DoEvents();
		}

		private static void Sql(string db, string sql)
		{
			DbHelperSQLiteEx helper = new DbHelperSQLiteEx();
			helper.SetConnectionString(db);
			helper.ExecuteSql(sql, null);
		}

		[Fact]
		public void UserIsAddedAndFoundButAnEmptyOrExistingNameIsRefused()
		{
			string db = Path.Combine(dir, "UserInfoDB.db");
			Sql(db, "create table UserInfo(UserName varchar(50), Password varchar(50), FullName varchar(50), Contact varchar(50), Remark varchar(50))");
			// Points the static DBUtility helper at the same file before UserInfoMana is created.
			DBUtility.DbHelperSQLite.SetConnectionString(db);
			SysMana.UserMana = new UserInfoMana();
			using (FormUserMana form = new FormUserMana())
			{
				form.Show();
				Find<TextBox>(form, "txtUserName").Text = "u1";
				Find<TextBox>(form, "txtFullName").Text = "Ann";
				Click(form, "btnAdd");
				Assert.Equal("Ann", SysMana.UserMana.GetModel("u1").FullName);
				Assert.Equal(1, Find<DataGridView>(form, "dgvUsers").Rows.Count);

				// Same user name u1 with another full name: the add must be refused, so GetModel
				// still returns Ann.
				Find<TextBox>(form, "txtFullName").Text = "Bob";
				Click(form, "btnAdd");
				// A user name of only white space must also be refused, leaving exactly one row in
				// the table.
				Find<TextBox>(form, "txtUserName").Text = " ";
				Click(form, "btnAdd");
				Assert.Equal("Ann", SysMana.UserMana.GetModel("u1").FullName);
				Assert.Single(SysMana.UserMana.GetList("").Rows.Cast<DataRow>());
			}
		}

		[Fact]
		public void LocusIsReadForTheChosenRangeOnly()
		{
			SysMana.UserMana = null;
			SysMana.LocusManager = new LocusMana { locusFilePath = Path.Combine(dir, "RealTimeLocus.db") };
			SysMana.LocusManager.CreatLocusTable("u1");
			SysMana.LocusManager.CreatLocusTableBMap("u1");
			SysMana.LocusManager.RecordLocus("121.5", "25.0", "u1");
			SysMana.LocusManager.RecordLocus("121.6", "25.1", "u1");
			// A row written straight into User_u1 with a 2020 time stamp; the assertions expect
			// only the two RecordLocus points, so this row must fall outside the range the form
			// reads.
			Sql(SysMana.LocusManager.locusFilePath, "insert into User_u1 values('100', '20', '2020-01-01 08:00:00')");
			using (FormViewLocus form = new FormViewLocus())
			{
				form.Show();
				// No locus table was made for u2, and the form must not close with OK for it.
				Find<ComboBox>(form, "cmbUser").Text = "u2";
				Click(form, "btnOK");
				Assert.NotEqual(DialogResult.OK, form.DialogResult);

				Find<ComboBox>(form, "cmbUser").Text = "u1";
				Click(form, "btnOK");
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal("u1", form.UserName);
				// RecordLocus takes longitude first, so the second argument of each call is what
				// the lat column holds.
				Assert.Equal(new[] { "25.0", "25.1" }, form.QueryResultDt.Rows.Cast<DataRow>().Select(r => r["lat"].ToString()));
				// Nothing was written to the BMap table, so this result stays empty.
				Assert.Empty(form.QueryResultDtBMap.Rows);
			}
		}

		[Fact]
		public void PostProcessedLayerTakesThePointsOfItsTable()
		{
			string emd = Path.Combine(dir, "track.emd");
			Project project = new Project();
			SysMana.ProjectManager = project;
			// New Project gives the new project's folder the transformation parameters from Config/
			Action removeConfig = FormTests.PlaceConfigFile("CoordTransforParameter.db");
			try
			{
				Assert.True(new CMapEvent { Project = project }.CreateProject(dir, "track"));
			}
			finally
			{
				removeConfig();
			}
			// a line layer of the kind New Layer makes
			VectorLayer layer = (VectorLayer)project.Map.CreateLayer(GeometryType.GeoLine6D, emd);
			layer.CoordSys = CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");
			DataCursor cursor = layer.Query(new QueryDef());
			Feature feature = new Feature();
			feature.PrepareField(cursor);
			GeoLine6D line = new GeoLine6D();
			line.Create(new[] { new Point6D(121, 25, 0), new Point6D(121.1, 25.1, 0) });
			feature.SetGeometry(line);
			int id = cursor.AddFeature(feature);
			cursor.Close();
			project.Save();
			// point 0 as measured, point 1 the midpoint of two offset measurements (method 1)
			Sql(emd, "create table track(ID, Point_Index, IsOffset, PPLat, PPLon, PPEllHgt, Offset_Method, Target_Side)");
			// Point 0 is given its own PP values; point 1 has zeros there, so its output can only
			// come from the OffsetMeasurement rows.
			Sql(emd, "insert into track values(" + id + ", 0, 0, 25.01, 121.02, 10, 0, 0), (" + id + ", 1, 1, 0, 0, 0, 1, 0)");
			Sql(emd, "create table OffsetMeasurement(ID, Point_Index, PPLat, PPLon, PPEllHgt, HDistance, VDistance, Azimuth)");
			// The two measurements of point 1 have heights 20 and 40, so the expected Z is their
			// mean, 30; their degrees average to 121.3 and 25.3.
			Sql(emd, "insert into OffsetMeasurement values(" + id + ", 1, 25.2, 121.2, 20, 0, 0, 0), (" + id + ", 1, 25.4, 121.4, 40, 0, 0, 0)");

			using (FrmDataPostProcess form = new FrmDataPostProcess())
			{
				form.Show();
				Find<ListBox>(form, "lstLayers").Items.Add(emd);
				Click(form, "btnRun");
				Assert.Equal("Post-processing finished.", Find<Label>(form, "labStatus").Text);
			}
			project.Close();
			Project opened = new Project();
			opened.Create(Path.Combine(dir, "check.emp"));
			// The output is read from track_pp.emd beside the input layer, through a separate
			// project made in the same folder.
			DataCursor pp = ((VectorLayer)opened.Map.AddLayer(Path.Combine(dir, "track_pp.emd"))).Query(new QueryDef());
			pp.MoveFirst();
			Point6D[] points = ((GeoLine6D)pp.GetFeature().GetGeometry()).Points6D;
			// X holds longitude and Y latitude: 121.02 and 25.01 come from PPLon and PPLat of
			// point 0.
			Assert.Equal(121.02, points[0].X, 9);
			Assert.Equal(25.01, points[0].Y, 9);
			Assert.Equal(10, points[0].Z, 6);
			// the midpoint is taken on the Gauss-Krueger plane, a little off the mean of the degrees
			Assert.Equal(121.3, points[1].X, 3);
			Assert.Equal(25.3, points[1].Y, 3);
			Assert.Equal(30, points[1].Z, 3);
		}

		[Fact]
		public void DiJiFolderBecomesAProjectWithFourLayers()
		{
			string folder = Path.Combine(dir, "S1");
			Directory.CreateDirectory(folder);
			// Each file gets a header line before its records; its name is the folder name plus
			// the extension.
			Action<string, string> write = (ext, text) => File.WriteAllText(Path.Combine(folder, "S1." + ext), "header\r\n" + text + "\r\n", Encoding.ASCII);
			// COA: number, then X (16 characters) and Y (15) packed; CTL: X (11) and Y (10)
			write("COA", "1 250000.5000000002650000.2500000\r\n2 250010.5000000002650000.2500000\r\n3 250010.5000000002650010.2500000");
			write("CTL", "P1 250005.00002650005.00");
			write("DIS", "1 2 x 10.00\r\n2 3 x 10.00");
			write("BNP", "S1 100 0 3 1 2 3");
			write("PAR", "S1 100 0 50.0 x x 50.0 X250005.00002650005.00 x");
			using (DiJiToEmd form = new DiJiToEmd())
			{
				form.Show();
				Find<TextBox>(form, "txtFolder").Text = folder;
				Click(form, "btnConvert");
				// The summary progress bar standing at 100 is taken as the end of the conversion.
				Assert.Equal(100, Find<ProgressBar>(form, "prgSum").Value);
			}
			Project project = new Project();
			// The converted project is written into a subfolder named after the input folder.
			Assert.True(project.Open(Path.Combine(folder, "S1", "S1.emp")));
			// The expected counts follow the records written: one BNP line, two DIS lines, three
			// COA points and one CTL point.
			int[] counts = new[] { "S1_BNP", "S1_DIS", "S1_COA", "S1_CTL" }
				.Select(name => ((VectorLayer)project.Map.GetLayer(name)).Query(new QueryDef()).RecordCount).ToArray();
			Assert.Equal(new[] { 1, 2, 3, 1 }, counts);
			DataCursor coa = ((VectorLayer)project.Map.GetLayer("S1_COA")).Query(new QueryDef());
			coa.MoveFirst();
			Point3D first = ((GeoPoint3D)coa.GetFeature().GetGeometry()).Point;
			Assert.Equal(250000.5, first.X, 6);
			Assert.Equal(2650000.25, first.Y, 6);
			// The parcel ID (section and parcel number joined by "-") and the control point's name are text fields
			Func<string, string, FieldType> type = (name, field) =>
			{
				VectorLayer layer = (VectorLayer)project.Map.GetLayer(name);
				return layer.GetFieldInfoAt(Array.IndexOf(layer.FieldNames, field)).nType;
			};
			Assert.Equal(new[] { FieldType.Text, FieldType.Text }, new[] { type("S1_BNP", "ID"), type("S1_CTL", "Name") });
		}
			[Fact]
		public void AssignedTaskReachesTheFieldUserInPieces()
		{
			// Listening on port 0 makes the system pick a free port; the probe is stopped so the
			// host can bind that port.
			System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			probe.Start();
			string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			DataTransServer.Host host = new DataTransServer.Host("127.0.0.1", new Uri(url).Port);
			host.Start();
			try
			{
				SysMana.UserMana = null;
				SysMana.DataTrans = new MilaVo.DataTransService.DataTransService { Url = url };
				SysMana.DataTrans.ManagerLogin("000000", "000000", dir);
				string file = Path.Combine(dir, "task.txt");
				// 70000 bytes in a repeating pattern of 0 to 250, so a misplaced or lost piece
				// changes the content compared below.
				byte[] data = Enumerable.Range(0, 70000).Select(i => (byte)(i % 251)).ToArray();
				File.WriteAllBytes(file, data);
				using (FormAssignTasks form = new FormAssignTasks())
				{
					form.Show();
					Find<ComboBox>(form, "cmbUser").Text = "u1";
					Find<TextBox>(form, "txtFile").Text = file;
					Click(form, "btnAssign");
					// The task list shows the user and the server path of the file joined by |.
					Assert.Equal(new object[] { "u1|Task/u1/task.txt" }, Find<ListBox>(form, "lstTasks").Items.Cast<object>());
				}
				// A second client on the same URL takes the part of the field user's device.
				MilaVo.DataTransService.DataTransService device = new MilaVo.DataTransService.DataTransService { Url = url };
				Assert.Equal(new[] { "u1|Task/u1/task.txt" }, device.GetUeserTask());
				// The file is read back from offset 0 for the length the server reports and must
				// equal the bytes written.
				Assert.Equal(data, device.getBinaryFile(0, "Task/u1/task.txt", "0", device.getFileSize(0, "Task/u1/task.txt").ToString()));
			}
			finally
			{
				// Clears the static DataTrans and stops the host even when an assertion fails.
				SysMana.DataTrans = null;
				host.Stop();
			}
		}
	}
}
