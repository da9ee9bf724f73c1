using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JalvoVik.Objects;
using MilaVo;
using Xunit;

namespace Tests
{
	// GPS collection and navigation (GPSReciver, GPSCollectOperate, NaviInfo) driven as mainFrm's GPS handlers and timerGPS
	// drive them, with the receiver stand-in on its own port and the engine stand-in.
	public class GpsCollectTests : IDisposable
	{
		private const string Port = "/tmp/ttyGPS1";
		private static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(GpsCollectTests).Assembly.Location), "../../../.."));
		private readonly string dir = Path.Combine(Path.GetTempPath(), "gps-" + Guid.NewGuid().ToString("N"));
		private readonly List<string> messages = new List<string>();
		private System.Windows.Forms.Timer closer;
		private Process receiver;
		private MapView view;

		public void Dispose()
		{
			if (receiver == null)
				return;
			GPSReciver.GPS.Close();
			// SIGTERM, on which the receiver ends socat, which removes the port's link before the next test makes it again
			Process.Start("kill", receiver.Id.ToString()).WaitForExit();
			receiver.WaitForExit();
			closer.Dispose();
			view?.Dispose();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}

		// Mono opens the pseudo-terminal only with the modem-line shim preloaded: without it, the test runs again in a child
		// process that has it, and false is returned.
		private static bool HasShim(string method)
		{
			string shim = Path.Combine(Root, "stubs/GPSReceiver/build/libptymodem.so");
			if ((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("libptymodem"))
				return true;
			Process make = Process.Start("make", "-s -C \"" + Path.GetDirectoryName(Path.GetDirectoryName(shim)) + "\"");
			make.WaitForExit();
			Assert.Equal(0, make.ExitCode);
			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Environment.GetCommandLineArgs()[0] + "\" \"" + typeof(GpsCollectTests).Assembly.Location
				+ "\" -noshadow -method " + typeof(GpsCollectTests).FullName + "." + method) { UseShellExecute = false, RedirectStandardOutput = true };
			psi.EnvironmentVariables["LD_PRELOAD"] = shim;
			Process child = Process.Start(psi);
			string output = child.StandardOutput.ReadToEnd();
			child.WaitForExit();
			Assert.True(child.ExitCode == 0, output);
			return false;
		}

		// The receiver stand-in at lat/lon moving at km/h on a course; the port opened as the GPS manager dialog opens it
		// (btnGPSSet_Click), then a project with a map view as mainFrm's constructor joins them, or the main window's own.
		private Project Start(double lat, double lon, double speed, double course, Project project = null)
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			Directory.CreateDirectory(dir);
			File.Delete(Port);
			receiver = Process.Start(new ProcessStartInfo("python3", string.Format(CultureInfo.InvariantCulture,
				"\"{0}\" --port {1} --lat {2} --lon {3} --speed {4} --course {5}", Path.Combine(Root, "stubs/GPSReceiver/gps_receiver.py"), Port, lat, lon, speed, course)) { UseShellExecute = false });
			closer = new System.Windows.Forms.Timer { Interval = 50 };
			closer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
				{
					messages.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f));
					f.Close();
				}
			};
			closer.Start();
			for (int i = 0; i < 100 && !File.Exists(Port); i++)
				Thread.Sleep(100);
			GPSReciver.GPS.GpsPort.PortName = Port;
			Assert.True(GPSReciver.GPS.Open());
			Pump(() => GPSReciver.IsReadly);
			if (project == null)
			{
				view = new MapView();
				project = new Project();
				view.Attach(project);
				SysMana.MapViewManager = view;
				SysMana.ProjectManager = project;
			}
			Assert.True(project.Create(Path.Combine(dir, "gps.emp")));
			return project;
		}

		private VectorLayer NewLayer(Project project, GeometryType type, string name)
		{
			VectorLayer layer = (VectorLayer)project.Map.CreateLayer(type, Path.Combine(dir, name + ".emd"));
			layer.CoordSys = CoordSysFactory.CreateGeoCoordSys("GCS_WGS_1984");
			return layer;
		}

		// Runs the message loop (the collect timer, the message box closer) until done or 10 s have passed
		private static void Pump(Func<bool> done)
		{
			for (int i = 0; i < 200 && !done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			Assert.True(done());
		}

		private static Point2D[] Collected(VectorLayer layer)
		{
			DataCursor cursor = layer.Query(new QueryDef());
			Assert.Equal(1, cursor.RecordCount);
			cursor.MoveFirst();
			return cursor.GetFeature().GetGeometry().Points;
		}

		// The receiver's longitude at each reading the collector takes: it shows the time right after taking one
		private static List<double> Readings(GPSCollectOperate collect)
		{
			List<double> readings = new List<double>();
			collect.OnShowTimeInfo += delegate { if (collect.Times > 0) readings.Add(GPSReciver.Lon); };
			return readings;
		}

		[Fact]
		public void ContinuousCollectionMakesALineAndSampleCollectionAPointFromTheMovingReceiver()
		{
			if (!HasShim(nameof(ContinuousCollectionMakesALineAndSampleCollectionAPointFromTheMovingReceiver)))
				return;
			// Due east at 36 km/h
			Project project = Start(39.9, 116.99, 36, 90);
			VectorLayer track = NewLayer(project, GeometryType.GeoLine, "track");
			VectorLayer spot = NewLayer(project, GeometryType.GeoPoint, "spot");
			GPSCollectOperate collect = new GPSCollectOperate();
			List<double> readings = Readings(collect);
			List<string> times = new List<string>(), geo = new List<string>();
			collect.OnShowTimeInfo += times.Add;
			collect.OnShowGeoInfo += geo.Add;
			// btnGpsCollectStart_Click on a line layer, type "continuous", interval 1
			collect.LayerName = "track";
			collect.TimeSpace = 1;
			collect.CollectType = GpsCollectType.GPS_CONTINATE;
			collect.Satrt();
			Pump(() => collect.Times == 5);
			collect.CollectOK();
			Pump(() => messages.Count == 1);
			Point2D[] line = Collected(track);
			Assert.Equal(readings, line.Select(p => p.X), new Near());
			Assert.All(line, p => Assert.Equal(39.9, p.Y, 1e-5));
			Assert.True(line[4].X > line[0].X);
			Assert.Equal(new[] { "Time (s): 1", "Time (s): 5", "Collection finished" }, new[] { times[0], times[4], times[5] });

			// btnGpsCollectStart_Click on a point layer: the readings are averaged into one point
			collect.LayerName = "spot";
			collect.CollectType = GpsCollectType.GPS_SAMPLEPOINT;
			readings.Clear();
			collect.Satrt();
			Pump(() => collect.Times == 3);
			collect.CollectOK();
			Pump(() => messages.Count == 2);
			Point2D[] point = Collected(spot);
			Assert.Equal(readings.Average(), point[0].X, 1e-7);
			Assert.Equal(39.9, point[0].Y, 1e-5);
			Assert.Equal("Readings: 3", geo.Last());
			Assert.Equal(1, project.Map.Selection.Count);
		}

		[Fact]
		public void EachNodeAveragesOnlyItsOwnReadingsAndACancelledNodeIsDropped()
		{
			if (!HasShim(nameof(EachNodeAveragesOnlyItsOwnReadingsAndACancelledNodeIsDropped)))
				return;
			Project project = Start(39.9, 116.99, 36, 90);
			VectorLayer track = NewLayer(project, GeometryType.GeoLine, "track");
			GPSCollectOperate collect = new GPSCollectOperate();
			List<double> readings = Readings(collect);
			int nodes = 0;
			collect.OnNodeStart += delegate { nodes++; };
			// btnGpsCollectStart_Click with type "node" and interval 2, clicked again for each node after OnNodeStart; the
			// second node is cancelled after one reading
			collect.LayerName = "track";
			collect.TimeSpace = 2;
			collect.CollectType = GpsCollectType.GPS_NODE;
			collect.Satrt();
			Pump(() => nodes == 1);
			collect.Satrt();
			Pump(() => collect.Times == 1);
			collect.CancelVector();
			collect.Satrt();
			Pump(() => nodes == 2);
			collect.Satrt();
			Pump(() => nodes == 3);
			collect.CollectOK();
			Pump(() => messages.Count == 1);
			Assert.Equal(7, readings.Count);
			Assert.Equal(new[] { (readings[0] + readings[1]) / 2, (readings[3] + readings[4]) / 2, (readings[5] + readings[6]) / 2 },
				Collected(track).Select(p => p.X), new Near());
		}

		private class Near : IEqualityComparer<double>
		{
			public bool Equals(double x, double y) { return Math.Abs(x - y) < 1e-7; }
			public int GetHashCode(double x) { return 0; }
		}

		[Fact]
		public void NavigationGivesTheDistanceAndBearingToTheTarget()
		{
			if (!HasShim(nameof(NavigationGivesTheDistanceAndBearingToTheTarget)))
				return;
			CGlobalVariables.softInfo = new SoftInfo();
			using (mainFrm form = new mainFrm())
			{
				System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
				Func<string, object> field = name => typeof(mainFrm).GetField(name, flags).GetValue(form);
				Action<string> click = name => typeof(mainFrm).GetMethod(name, flags).Invoke(form, new object[] { null, EventArgs.Empty });
				// Near zone 20's central meridian (117 E), where grid north is true north
				Project project = Start(39.9, 117.0, 3.6, 0, (Project)field("mainProject"));
				NewLayer(project, GeometryType.GeoPoint, "nav");
				// The program's root folder as mainFrm_Load takes it; here the source tree's, which holds Resource/ as out/ does
				typeof(mainFrm).GetField("_strAppPath", flags).SetValue(form, Path.Combine(Root, "MilaVo") + Path.DirectorySeparatorChar);
				((DevComponents.DotNetBar.CheckBoxItem)field("chbNaviInfo")).Checked = true;
				// btnInputNavi_Click on the typed target, then a tick of timerGPS_Tick, which draws the arrow from Resource/Navi.png
				foreach (Point2D target in new[] { new Point2D(117.012, 39.893), new Point2D(116.998, 39.903) })
				{
					((DevComponents.DotNetBar.TextBoxItem)field("txtNaviLon")).Text = target.X.ToString(CultureInfo.InvariantCulture);
					((DevComponents.DotNetBar.TextBoxItem)field("txtNaviLat")).Text = target.Y.ToString(CultureInfo.InvariantCulture);
					click("btnInputNavi_Click");
					click("timerGPS_Tick");
					object navi = field("_naviInfo");
					Point2D p3d = (Point2D)navi.GetType().GetProperty("CurrentPoint").GetValue(navi);
					string text = ((Control)field("labNaviInof")).Text;
					// Own calculation: haversine distance on the WGS 84 major axis; the bearing from the ellipsoid's meridian and
					// prime vertical radii of curvature
					double lat = p3d.Y * Math.PI / 180, dLat = (target.Y - p3d.Y) * Math.PI / 180, dLon = (target.X - p3d.X) * Math.PI / 180;
					double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat) * Math.Cos(target.Y * Math.PI / 180) * Math.Pow(Math.Sin(dLon / 2), 2);
					double distance = 2 * 6378137 * Math.Asin(Math.Sqrt(h));
					double e2 = 0.00669437999014, w = 1 - e2 * Math.Sin(lat) * Math.Sin(lat);
					double east = dLon * Math.Cos(lat) / Math.Sqrt(w), north = dLat * (1 - e2) / Math.Pow(w, 1.5);
					double bearing = Math.Abs(Math.Atan(east / north)) * 180 / Math.PI;
					double[] numbers = System.Text.RegularExpressions.Regex.Matches(text, @"\d+\.\d+").Cast<System.Text.RegularExpressions.Match>().Select(m => double.Parse(m.Value)).ToArray();
					// 1.29 km south-east, then 370 m north-west
					Assert.Contains(target.X > 117 ? " km, Direction: south-east" : " m, Direction: north-west", text);
					Assert.Equal(target.X > 117 ? distance / 1000 : distance, numbers[0], 0.01);
					Assert.Equal(bearing, numbers[1], 0.05);
				}
				Assert.Equal(1, project.Map.TrackingLayer.RemoveElment("Navi"));
			}
		}
	}
}
