/*
 * Tests the GNSS library's stream parsing, unit conversion and device dialog. Parse feeds byte
 * chunks into one GPSDataStream, checks after each chunk that the expected protocol is recognised,
 * and hands that protocol's data to GPSParseAdapterObject, which fills a GPSDATAINFO passed by
 * reference; tests pass the returned info back in to check that later data updates earlier values.
 * Nmea, Be, Le and Ubx build NMEA sentences and SiRF and u-blox frames by hand, and InGerman runs
 * checks under a comma-decimal culture. The dialog test needs a pseudo-terminal shim and reruns
 * itself in a child mono process that preloads it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PriviRex.Lib.GNSSWin;
using Xunit;

namespace Tests
{
	public class GnssTests
	{
		private static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(GnssTests).Assembly.Location), "../../../.."));
		private static readonly string Shim = Path.Combine(Root, "stubs/GPSReceiver/build/libptymodem.so");

		/// <summary>
		/// A new stream is made on every call, so leftover bytes never reach the next call; only
		/// info carries values between calls.
		/// </summary>
		private static GPSDATAINFO Parse(GpsDataStreamProtocol expected, GPSDATAINFO info, params byte[][] chunks)
		{
			GPSDataStream stream = new GPSDataStream();
			foreach (byte[] chunk in chunks)
			{
				stream.AddData(chunk, chunk.Length);
				Assert.Equal(expected, stream.RetrieveProtocol());
				GPSParseAdapterObject.ParseData(stream.GetData(expected), expected, ref info);
			}
			return info;
		}

		private static byte[] Nmea(params string[] bodies)
		{
			// Wraps each body as $body*CS plus CRLF, CS being the XOR of all body characters in
			// two upper-case hex digits, the NMEA checksum.
			return Encoding.ASCII.GetBytes(string.Concat(bodies.Select(b => "$" + b + "*" + b.Aggregate(0, (c, ch) => c ^ ch).ToString("X2") + "\r\n")));
		}

		[Fact]
		public void NmeaBatchFillsInfoWithSouthWestNegativeUnderAnyCulture()
		{
			InGerman(() =>
			{
				// Under de-DE the decimal separator is a comma, yet the sentences' decimal points
				// must still parse.
				GPSDATAINFO info = Parse(GpsDataStreamProtocol.NMEA0183, new GPSDATAINFO(), Nmea(
					"GPGGA,123519.50,3351.4080,S,15112.9180,W,1,08,0.9,545.4,M,46.9,M,,",
					"GPGSA,A,3,7,12,,,,,,,,,,,2.5,1.3,2.1",
					"GPGSV,2,1,05,7,45,270,40,12,30,045,35,15,10,120,20,20,05,300,",
					"GPGSV,2,2,05,25,60,180,45",
					"GPVTG,054.7,T,034.4,M,005.5,N,010.2,K"));
				// 3351.4080,S is 33° 51.408': 33 + 51.408/60 = 33.8568, negative for south; the
				// altitude 592.3 is 545.4 plus the GGA's 46.9 geoid separation.
				Assert.Equal(-33.8568, info.Latitude, 9);
				Assert.Equal(-151.2153, info.Longitude, 9);
				Assert.Equal(592.3, info.Altitude, 9);
				Assert.Equal(1, info.Quality);
				Assert.Equal(8, info.SatsNumInSolution);
				Assert.Equal(3, info.FixMode);
				Assert.Equal(new[] { 2.5, 1.3, 2.1 }, new[] { info.PDOP, info.HDOP, info.VDOP });
				// VTG speed is expected in km/h, 10.2, not in knots, 5.5.
				Assert.Equal(new[] { 54.7, 10.2 }, new[] { info.Course, info.Speed });
				// A cut-off line before it in the same batch is passed over
				Parse(GpsDataStreamProtocol.NMEA0183, info, Encoding.ASCII.GetBytes("$GP\r\n").Concat(Nmea("GPRMC,123520,A,3351.5000,S,15113.0000,W,022.4,084.4,141226,003.1,W")).ToArray());
				Assert.Equal(-(33 + 51.5 / 60), info.Latitude, 9);
				Assert.Equal(-(151 + 13.0 / 60), info.Longitude, 9);
				// RMC gives knots, converted at 1.852: 22.4 knots is 41.4848 km/h.
				Assert.Equal(22.4 * 1.852, info.Speed, 9);
				Assert.Equal(84.4, info.Course, 9);
				Assert.Equal(new DateTime(2026, 12, 14, 12, 35, 20), info.UtcDateTime);
				Assert.True(info.SatsInfoValid);
				// The five satellites come from both GSV sentences in order, with PRN 7 padded to
				// 07.
				Assert.Equal(new[] { "07", "12", "15", "20", "25" }, info.SatsInfo.Select(s => s.PRN));
				Assert.Equal(new SATELLITE("25", 60, 180, 45), info.SatsInfo[4]);
				// PRNs written without padding still match between GSA and GSV.
				SatsInfoEventArgs sats = new SatsInfoEventArgs(info.SatsInfo.ToArray(), info.SatsPrnInSolution.ToArray());
				Assert.Equal(new[] { true, true, false, false, false }, sats.SatsInfo.Select(s => s.InSolution));
			});
		}

		/// <summary>
		/// Restores the previous culture in finally, so a failing check does not leave de-DE on the
		/// thread.
		/// </summary>
		private static void InGerman(Action test)
		{
			CultureInfo saved = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				test();
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = saved;
			}
		}

		[Fact]
		public void ShortGstAndVtgAreSkippedAndGllStillParsed()
		{
			// This VTG lacks its km/h fields and this GST has seven fields after its name instead
			// of eight; both must be skipped without stopping the GLL after them.
			GPSDATAINFO info = Parse(GpsDataStreamProtocol.NMEA0183, new GPSDATAINFO(), Nmea(
				"GPVTG,054.7,T,034.4,M,005.5,N",
				"GPGST,172814.0,0.006,0.023,0.020,273.6,0.023,0.020",
				"GPGLL,4916.4500,S,12311.1200,W,225444.00,A"));
			Assert.Equal(0, info.Course);
			Assert.Equal(99.9, info.HorEstimateAccuracy);
			Assert.Equal(-(49 + 16.45 / 60), info.Latitude, 9);
			Assert.Equal(-(123 + 11.12 / 60), info.Longitude, 9);
			Assert.Equal(string.Format("{0}:{1:00}:{2:00.000}", 22, 54, 44.0), info.UtcTimeString);
		}

		[Fact]
		public void DmsSecondsThatRoundTo60CarryIntoMinutesAndDegrees()
		{
			var toDms = typeof(GPSDATAINFO).Assembly.GetType("PriviRex.Lib.GNSSWin.UnitConverter").GetMethod("DegreeToDms");
			InGerman(() =>
			{
				// 30.99999 leaves 0.99999 × 60 = 59.9994 minutes, and 0.9994 × 60 = 59.964
				// seconds, written with the German comma.
				Assert.Equal("30°59'59,964\"", toDms.Invoke(null, new object[] { 30.99999, 3 }));
				// Here the seconds come to 59.99996, which round to 60.000 at three decimals and
				// must carry into 31° instead of showing 60 seconds.
				Assert.Equal("31°00'00,000\"", toDms.Invoke(null, new object[] { 30.99999999, 3 }));
				Assert.Equal("-1°00'00,000\"", toDms.Invoke(null, new object[] { -0.99999999, 3 }));
				// 12.5 + 0.99999999/60 is 12° 30.99999999'; the seconds round to 60 and carry into
				// 31 minutes.
				Assert.Equal("12°31'00,000\"", toDms.Invoke(null, new object[] { 12.5 + 0.99999999 / 60, 3 }));
			});
		}

		[Fact]
		public void SirfGeodeticFrameFillsInfo()
		{
			byte[] p = new byte[91];
			p[0] = 41;
			p[4] = 0x04;                                                    // navigation mode: 3D fix
			Be(p, 11, 2, 2026); p[13] = 12; p[14] = 14; p[15] = 12; p[16] = 35;
			Be(p, 17, 2, 19500);                                           // milliseconds
			// -338568000 × 1e-7 = -33.8568 and 1512153000 × 1e-7 = 151.2153; 59230 cm is the 592.3
			// m altitude.
			Be(p, 23, 4, -338568000); Be(p, 27, 4, 1512153000);           // 1e-7 degrees
			Be(p, 31, 4, 59230); Be(p, 35, 4, 54540);                     // centimetres
			// 1000 × 0.01 m/s is 10 m/s, which the speed assertion expects as 36 km/h.
			Be(p, 40, 2, 1000); Be(p, 42, 2, 9000);                       // 0.01 m/s, 0.01 degrees
			// Start bytes A0 A2, the payload length high byte first, the payload, two checksum
			// bytes and end bytes B0 B3; feeding it in two chunks split at byte 50 makes the
			// parser join one frame across AddData calls.
			byte[] frame = new byte[] { 0xA0, 0xA2, 0, 91 }.Concat(p).Concat(new byte[] { 0, 0, 0xB0, 0xB3 }).ToArray();
			GPSDATAINFO info = Parse(GpsDataStreamProtocol.SirfBinary, new GPSDATAINFO(), frame.Take(50).ToArray(), frame.Skip(50).ToArray());
			Assert.Equal(-33.8568, info.Latitude, 9);
			Assert.Equal(151.2153, info.Longitude, 9);
			Assert.Equal(592.3, info.Altitude, 9);
			Assert.Equal(1, info.Quality);
			Assert.Equal(3, info.FixMode);
			Assert.Equal(36, info.Speed, 9);
			// 19500 ms gives second 19; the fraction does not appear in UtcDateTime.
			Assert.Equal(new DateTime(2026, 12, 14, 12, 35, 19), info.UtcDateTime);
			// Tracker data (MID 4): a satellite's PRN, then its azimuth in 1.5 degrees and its elevation in half degrees
			byte[] t = new byte[23];
			// Byte 8 holds PRN 12; 40 × 1.5 = 60° azimuth and 90 / 2 = 45° elevation.
			t[0] = 4; t[7] = 1; t[8] = 12; t[9] = 40; t[10] = 90;
			info = Parse(GpsDataStreamProtocol.SirfBinary, info, new byte[] { 0xA0, 0xA2, 0, 23 }.Concat(t).Concat(new byte[] { 0, 0, 0xB0, 0xB3 }).ToArray());
			Assert.Equal(new[] { 60, 45 }, new[] { info.SatsInfo.Single().Azimuth, info.SatsInfo.Single().Elevation });
		}

		[Fact]
		public void UbloxFramesAreFramedByChecksumAndFillInfo()
		{
			byte[] pos = new byte[28];
			// Longitude comes before latitude in this payload; 592300 at offset 12 is expected as
			// 592.3 m.
			Le(pos, 4, 4, 1512153000); Le(pos, 8, 4, -338568000); Le(pos, 12, 4, 592300); Le(pos, 16, 4, 545400);
			Le(pos, 20, 4, 3000); Le(pos, 24, 4, 4000);
			byte[] status = new byte[16];
			status[4] = 3; status[5] = 0x03;                                 // 3D fix, valid, differential
			// An 8-byte head with the channel count 2 at offset 4, then a 12-byte block per
			// satellite: PRN 5 with flags 0x01, and PRN 12 with flags 0 and elevation -3.
			byte[] sv = new byte[8 + 24];
			sv[4] = 2;
			sv[9] = 5; sv[10] = 0x01; sv[12] = 40; sv[13] = 45; Le(sv, 14, 2, 270);
			sv[21] = 12; sv[24] = 0; sv[25] = unchecked((byte)-3); Le(sv, 26, 2, 30);
			byte[] bad = Ubx(0x04, new byte[18]);
			// Flipping the last checksum byte makes this frame fail its check; PDOP staying at
			// 99.9 shows it was not applied.
			bad[bad.Length - 1] ^= 0xFF;
			// Two bytes of noise precede the first frame, and the split 10 bytes before the end
			// cuts the last frame in two.
			byte[] all = new byte[] { 0x00, 0xFF }.Concat(Ubx(0x02, pos)).Concat(bad).Concat(Ubx(0x03, status)).Concat(Ubx(0x30, sv)).ToArray();
			GPSDATAINFO info = Parse(GpsDataStreamProtocol.UbloxBinary, new GPSDATAINFO(), all.Take(all.Length - 10).ToArray(), all.Skip(all.Length - 10).ToArray());
			Assert.Equal(-33.8568, info.Latitude, 9);
			Assert.Equal(151.2153, info.Longitude, 9);
			Assert.Equal(592.3, info.Altitude, 9);
			Assert.Equal(5, info.EstimateAccuracy, 9);
			Assert.Equal(99.9, info.PDOP);
			Assert.Equal(2, info.Quality);
			Assert.Equal(3, info.FixMode);
			// SATELLITE takes PRN, elevation, azimuth and signal level, in the order of a GSV
			// entry; only PRN 05, whose flags were 0x01, counts in the solution.
			Assert.Equal(new[] { new SATELLITE("05", 45, 270, 40), new SATELLITE("12", -3, 30, 0) }, info.SatsInfo);
			Assert.Equal(new[] { "05" }, info.SatsPrnInSolution);
			Assert.Equal(1, info.SatsNumInSolution);
		}

		// SiRF writes values high byte first, u-blox low byte first.
		private static void Be(byte[] b, int offset, int size, int value)
		{
			// The lowest byte goes last: Be(p, 11, 2, 2026) writes 0x07 at 11 and 0xEA at 12.
			for (int i = 0; i < size; i++)
				b[offset + size - 1 - i] = (byte)(value >> (8 * i));
		}

		private static void Le(byte[] b, int offset, int size, int value)
		{
			for (int i = 0; i < size; i++)
				b[offset + i] = (byte)(value >> (8 * i));
		}

		private static byte[] Ubx(byte id, byte[] payload)
		{
			// Sync bytes B5 62, class 01, the id, the payload length low byte first, the payload
			// and two checksum bytes starting at 0.
			byte[] f = new byte[] { 0xB5, 0x62, 0x01, id, (byte)payload.Length, (byte)(payload.Length >> 8) }.Concat(payload).Concat(new byte[2]).ToArray();
			// The 8-bit Fletcher checksum of the u-blox protocol over class, id, length and
			// payload; byte addition wraps modulo 256.
			for (int i = 2; i < f.Length - 2; i++)
			{
				f[f.Length - 2] += f[i];
				f[f.Length - 1] += f[f.Length - 2];
			}
			return f;
		}

		[Fact]
		public void DialogOpensTheReceiverStandInPortAndShowsItsPosition()
		{
			if (!(Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("libptymodem"))
			{
				// Mono opens a pseudo-terminal only with the modem-line shim preloaded: run this test again
				// in a child process that has it.
				Assert.Equal("", Run("make", "-s -C \"" + Path.GetDirectoryName(Path.GetDirectoryName(Shim)) + "\"", null));
				string method = typeof(GnssTests).FullName + "." + nameof(DialogOpensTheReceiverStandInPortAndShowsItsPosition);
				// The runner that started this process is run again under mono on this method
				// alone, with the shim preloaded.
				string failed = Run("mono", "\"" + Environment.GetCommandLineArgs()[0] + "\" \"" + typeof(GnssTests).Assembly.Location + "\" -noshadow -method " + method, Shim);
				Assert.True(failed == "", failed);
				return;
			}
			// Invariant culture makes the labels use a decimal point, as the expected strings do.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			Process receiver = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs/GPSReceiver/gps_receiver.py") + "\" --lat -33.8568 --lon 151.2153 --alt 40 --geoid 20") { UseShellExecute = false });
			GPSDeviceObject device = new GPSDeviceObject();
			List<GPSDEVICESTATE> states = new List<GPSDEVICESTATE>();
			device.GpsStateChanged += (s, e) => { lock (states) states.Add(e.GpsDeviceState); };
			GPSManagerDialog dialog = new GPSManagerDialog(device);
			try
			{
				for (int i = 0; i < 100 && !File.Exists("/tmp/ttyGPS0"); i++)
					Thread.Sleep(100);
				dialog.Show();
				ComboBox port = (ComboBox)dialog.Controls.Find("comboBoxPort", true)[0];
				port.SelectedItem = "/tmp/ttyGPS0";
				Assert.Equal("/tmp/ttyGPS0", port.Text);
				((Button)dialog.Controls.Find("buttonOpen", true)[0]).PerformClick();
				Label lat = (Label)dialog.Controls.Find("labelLat", true)[0];
				// The Opened event shows 0°00'00.000" before the first position arrives.
				for (int i = 0; i < 100 && (lat.Text == "" || lat.Text.StartsWith("0°")); i++)
				{
					Application.DoEvents();
					Thread.Sleep(100);
				}
				// 0.8568° is 51.408', and 0.408' × 60 = 24.480"; 151.2153° gives 12.918' and
				// 55.080".
				Assert.Equal("-33°51'24.480\"", lat.Text);
				Assert.Equal("151°12'55.080\"", dialog.Controls.Find("labelLon", true)[0].Text);
				Assert.Equal("60.000", dialog.Controls.Find("labelAlt", true)[0].Text);
				Assert.Equal("3D", dialog.Controls.Find("labelPDOP", true)[0].Text);
				lock (states)
				{
					Assert.Equal(GPSDEVICESTATE.Opened, states[0]);
					Assert.Contains(GPSDEVICESTATE.Single, states);
				}
				Assert.True(device.GpsInfo.SatsNumInSolution >= 4);
			}
			finally
			{
				dialog.Close();
				device.Dispose();
				receiver.Kill();
				receiver.WaitForExit();
			}
		}

		/// <summary>Runs a command; returns "" on success, else its exit code and output.</summary>
		private static string Run(string file, string args, string preload)
		{
			// Standard output is read to its end before WaitForExit, so a child that fills the
			// pipe cannot stall both processes.
			ProcessStartInfo psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
			if (preload != null)
				psi.EnvironmentVariables["LD_PRELOAD"] = preload;
			Process p = Process.Start(psi);
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return p.ExitCode == 0 ? "" : file + " exited with " + p.ExitCode + ":\n" + output;
		}
	}
}
