/*
 * Runs the DataTransServer host on a free loopback port and drives it through two clients of the
 * program's service class on the same URL. One client is logged in as manager 000000 and the other
 * acts for field devices. The constructor's login and first ReceMessage run before every test, so
 * each test sees only the manager messages it causes itself. Dispose stops the host and deletes
 * the manager's directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using MilaVo;
using Xunit;

namespace Tests
{
	// The program's DataTransService client against the server stand-in (stubs/DataTransService), on a free loopback port.
	public class DataTransServiceTests : IDisposable
	{
		readonly string _dir = Path.Combine(Path.GetTempPath(), "datatrans-" + Guid.NewGuid().ToString("N"));
		readonly DataTransServer.Host _host;
		readonly MilaVo.DataTransService.DataTransService _manager, _device;

		public DataTransServiceTests()
		{
			// Port 0 lets the system choose a free port. The probe is stopped so the host can bind
			// that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			_host = new DataTransServer.Host("127.0.0.1", port);
			_host.Start();
			_manager = new MilaVo.DataTransService.DataTransService { Url = "http://127.0.0.1:" + port + "/" };
			_device = new MilaVo.DataTransService.DataTransService { Url = _manager.Url };
			Assert.True(_manager.ManagerLogin("000000", "000000", _dir));
			_manager.ReceMessage("000000");
		}

		public void Dispose()
		{
			_host.Stop();
			if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
		}

		[Fact]
		public void FieldUserListAndPositionReachTheProgramsReader()
		{
			Assert.Equal(1, _device.Login("u1", "p"));
			// The PT prefix marks a position. The analyst reports it as 点坐标 with the prefix
			// removed, and reports the user list as D2 followed by each id and a bar.
			Assert.Equal(1, _device.SendMessage("u1", "PT114.25|30.5"));
			Assert.Equal(new[] { "000000", "u1" }, _manager.GetUserList());

			SysMana.DataTrans = _manager;
			SocketMsgAnalyst analyst = new SocketMsgAnalyst();
			List<string> got = new List<string>();
			analyst.NewMessage += (msg, id, type) => { lock (got) got.Add(type + " " + id + " " + msg); };
			analyst.ListenMessage();
			// Waits up to 100 x 100 ms = 10 s for both messages, then stops the receive loop and
			// the heartbeat timer.
			for (int i = 0; i < 100 && got.Count < 2; i++) Thread.Sleep(100);
			analyst.isReceive = false;
			analyst.timerHB.Dispose();
			Assert.Equal(new[] { MsgType.用户列表 + " u1 D2000000|u1|", MsgType.点坐标 + " u1 114.25|30.5" }, got);
		}

		[Fact]
		public void MessagesGoBothWaysAndSilentUsersAreDropped()
		{
			_device.Login("u1", "p");
			_device.Login("u2", "p");
			Assert.Equal(1, _device.SendMessage("u2", "hello"));
			Assert.Equal(0, _device.SendMessage("u3", "not logged in"));
			// The manager writes target|text and the device reads sender|text. Unknown or
			// logged-out users give 0.
			Assert.Equal(1, _manager.SendMessage("000000", "u1|go north"));
			Assert.Equal(0, _manager.SendMessage("000000", "u9|nobody"));
			Assert.Equal("000000|go north", _device.ReceMessage("u1").Last());

			// After 1.5 s without contact, only u1 stays, because it sends a heartbeat. u2 is
			// dropped, and the manager's queue gets a fresh user list.
			_host.Service.HeartBeatTimeout = TimeSpan.FromSeconds(1);
			Thread.Sleep(1500);
			_device.HeartBeat("u1");
			Assert.Equal("000000|u1|", _manager.CheckHBTime().InnerText);
			Assert.Equal(new[] { "u1|D2000000|u1|", "u2|D2000000|u1|u2|", "u2|hello", "u2|D2000000|u1|" }, _manager.ReceMessage("000000"));
			Assert.True(_manager.ManagerLogout("000000"));
			Assert.False(_manager.ManagerLogout("000000"));
		}

		[Fact]
		public void UploadsAreSavedAndTasksServedInPieces()
		{
			XmlDocument doc = new XmlDocument();
			Func<string, XmlNode[]> b64 = s => new XmlNode[] { doc.CreateTextNode(Convert.ToBase64String(Encoding.UTF8.GetBytes(s))) };
			string save = Path.Combine(_dir, "save");
			_manager.SetDataTransSavePath(save);
			_device.UploadFile(0, "p1\\a.txt", false, 5, b64("hello"));
			// Pieces are numbered from 0, and the flag marks the last one. The size attribute is
			// the total so far, 5 + 3 = 8. A piece after the last, sized 9 for one byte, is
			// refused.
			Assert.Equal("8", _device.UploadFile(1, "p1\\a.txt", true, 3, b64(" wo")).Attributes["size"].Value);
			Assert.Equal("hello wo", File.ReadAllText(Path.Combine(save, "p1", "a.txt")));
			Assert.Throws<SoapException>(() => _device.UploadFile(2, "p1\\a.txt", true, 9, b64("x")));

			_manager.UploadLayerFile(0, "Task\\u1\\t.kml", false, 3, b64("<k>"));
			Assert.Empty(_device.GetUeserTask());
			// A task file is listed only after EndUploadLayerFile closes it, and then with forward
			// slashes. Its 7 bytes are <k></k>, and the bytes from 1 up to 5 are k></. A missing
			// file reports size -1.
			_manager.EndUploadLayerFile(1, "Task\\u1\\t.kml", true, 4, b64("</k>"));
			Assert.Equal(new[] { "u1|Task/u1/t.kml" }, _device.GetUeserTask());
			Assert.Equal(7, _device.getFileSize(0, "Task/u1/t.kml"));
			Assert.Equal("k></", Encoding.UTF8.GetString(_device.getBinaryFile(0, "Task/u1/t.kml", "1", "5")));
			Assert.Equal(-1, _device.getFileSize(0, "Task/u1/none.kml"));
		}
	}
}
