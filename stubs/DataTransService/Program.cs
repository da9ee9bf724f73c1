// Stand-in for the DataTransService web service, which can't be had: a SOAP 1.1 document/literal server
// (namespace http://datatrans.example/) on http://127.0.0.1:<port>/ that answers MilaVo's client, and a console
// from which a person plays field users.
//   mono DataTransService.exe [port, 8080] [host, 127.0.0.1]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace DataTransServer
{
	public class Host
	{
		const string Ns = "http://datatrans.example/";
		public readonly Service Service = new Service();
		readonly HttpListener listener = new HttpListener();

		public Host(string host, int port)
		{
			listener.Prefixes.Add("http://" + host + ":" + port + "/");
		}

		public void Start()
		{
			listener.Start();
			Thread thread = new Thread(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext context;
					try { context = listener.GetContext(); }
					catch (Exception) { break; }
					ThreadPool.QueueUserWorkItem(_ => Handle(context));
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		void Handle(HttpListenerContext context)
		{
			string body;
			try
			{
				XmlDocument request = new XmlDocument();
				request.Load(context.Request.InputStream);
				XmlElement op = request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].ChildNodes.OfType<XmlElement>().First();
				Func<string, string> arg = name => op.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == name).Select(e => e.InnerText).FirstOrDefault();
				string result = Call(op.LocalName, arg);
				body = "<" + op.LocalName + "Response xmlns=\"" + Ns + "\">"
					+ (result == null ? "" : "<" + op.LocalName + "Result>" + result + "</" + op.LocalName + "Result>")
					+ "</" + op.LocalName + "Response>";
			}
			catch (Exception ex)
			{
				context.Response.StatusCode = 500;
				body = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring><detail /></soap:Fault>";
			}
			byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
				+ body + "</soap:Body></soap:Envelope>");
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		// the operation's result as the content of <opResult>, null for a void operation
		string Call(string op, Func<string, string> arg)
		{
			Service s = Service;
			switch (op)
			{
				case "ManagerLogin": return Xml(s.ManagerLogin(arg("strUser"), arg("strPass"), arg("strAppPath")));
				case "ManagerLogout": return Xml(s.ManagerLogout(arg("strUserID")));
				case "Login": return s.Login(arg("strUser"), arg("strPass")).ToString();
				case "Logout": s.Logout(arg("strUserID")); return null;
				case "HeartBeat": s.HeartBeat(arg("strUserID")); return null;
				case "CheckHBTime": return "<Users>" + Esc(s.CheckHBTime()) + "</Users>";
				case "GetUserList": return Xml(s.GetUserList());
				case "SendMessage": return s.SendMessage(arg("strUserID"), arg("strMessage")).ToString();
				case "ReceMessage": return Xml(s.ReceMessage(arg("strUserID")));
				case "GetUeserTask": return Xml(s.GetUeserTask());
				case "SetDataTransSavePath": s.SetDataTransSavePath(arg("projectPath")); return null;
				case "CreateProjectPath": s.CreateProjectPath(arg("projectName")); return null;
				case "IsFileExist": return Xml(s.IsFileExist(arg("fileName")));
				case "getFileSize": return s.GetFileSize(arg("fileName")).ToString();
				case "getBinaryFile": return Convert.ToBase64String(s.GetBinaryFile(arg("fileName"), long.Parse(arg("begin")), long.Parse(arg("end"))));
				case "UploadFile": return FileXml(arg, s.Upload(s.FullPath(arg("fileName")), Xml(arg("exist")), int.Parse(arg("length")), Convert.FromBase64String(arg("bytes"))));
				case "UploadLayerFile": return FileXml(arg, s.Upload(s.FullPath(arg("fileName")) + ".part", Xml(arg("exist")), int.Parse(arg("length")), Convert.FromBase64String(arg("bytes"))));
				case "EndUploadLayerFile": return FileXml(arg, s.EndUploadLayerFile(arg("fileName"), Xml(arg("exist")), int.Parse(arg("length")), Convert.FromBase64String(arg("bytes"))));
				case "CancelUploadFile": return "<Cancelled>" + Xml(s.Cancel(s.FullPath(arg("fileName")))) + "</Cancelled>";
				case "CancelUploadLayerFile": return "<Cancelled>" + Xml(s.Cancel(s.FullPath(arg("fileName")) + ".part")) + "</Cancelled>";
			}
			throw new InvalidOperationException("no operation " + op);
		}

		static string Esc(string text) { return SecurityElement.Escape(text); }
		static string Xml(bool value) { return value ? "true" : "false"; }
		static bool Xml(string value) { return XmlConvert.ToBoolean(value); }
		static string Xml(string[] list) { return string.Concat(list.Select(v => "<string>" + Esc(v) + "</string>")); }
		static string FileXml(Func<string, string> arg, long size)
		{
			return "<File serialNo=\"" + Esc(arg("serialNo")) + "\" size=\"" + size + "\">" + Esc(arg("fileName")) + "</File>";
		}
	}

	static class Program
	{
		const string Help = "commands: login <id> [pass] | logout <id> | pos <id> <lon> <lat> | msg <id> <text> | rece <id> | upload <file> [name] | tasks | users | quit";

		static void Main(string[] args)
		{
			Host host = new Host(args.Length > 1 ? args[1] : "127.0.0.1", args.Length > 0 ? int.Parse(args[0]) : 8080);
			host.Start();
			Service s = host.Service;
			Console.WriteLine("DataTransService stand-in listening; " + Help);
			// the field users played here send a heartbeat every 10 s
			HashSet<string> played = new HashSet<string>();
			Timer heartBeats = new Timer(_ => { lock (played) foreach (string id in played) s.HeartBeat(id); }, null, 10000, 10000);
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				string[] w = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
				try
				{
					switch (w.Length == 0 ? "" : w[0])
					{
						case "login": Console.WriteLine(s.Login(w[1], w.Length > 2 ? w[2] : "") == 1 ? "logged in" : "refused"); lock (played) played.Add(w[1]); break;
						case "logout": s.Logout(w[1]); lock (played) played.Remove(w[1]); break;
						case "pos": Console.WriteLine("sent to " + s.SendMessage(w[1], "PT" + w[2].Replace(' ', '|'))); break;
						case "msg": Console.WriteLine("sent to " + s.SendMessage(w[1], w[2])); break;
						case "rece": foreach (string m in s.ReceMessage(w[1])) Console.WriteLine(m); break;
						case "upload":
							byte[] bytes = File.ReadAllBytes(w[1]);
							Console.WriteLine(s.Upload(s.FullPath(w.Length > 2 ? w[2] : Path.GetFileName(w[1])), false, bytes.Length, bytes) + " bytes saved");
							break;
						case "tasks": foreach (string t in s.GetUeserTask()) Console.WriteLine(t); break;
						case "users":
							foreach (string u in s.GetUserList())
								Console.WriteLine(u + (s.Positions.ContainsKey(u) ? " at " + s.Positions[u] : ""));
							Console.WriteLine("data save path: " + s.SavePath);
							break;
						case "quit": host.Stop(); return;
						default: Console.WriteLine(Help); break;
					}
				}
				catch (Exception ex) { Console.WriteLine(ex.Message); }
			}
			Thread.Sleep(Timeout.Infinite);	// no console: serve until killed
		}
	}
}
