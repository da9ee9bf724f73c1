// Stand-in for the map tile server of MilaVo's offline map download (FrmDownloader), which can't be had.
// Answers http://<host>:<port>/vt/lyrs=..&x=<x>&y=<y>&z=<z>.. (parameters in the path, as the downloader sends them,
// or in the query) with a generated 256x256 PNG tile: its colour is Colour(x, y) below (layer "s", satellite, darker),
// and its z/x/y is written into it, so a mosaic can be checked.
// Any other path answers a short text page (the proxy check's page).
//   mono TileServer.exe [port, 8765] [host, 127.0.0.1]
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace TileServer
{
	public class Host
	{
		readonly HttpListener listener = new HttpListener();
		/// <summary>Writes each tile served to the console.</summary>
		public bool Verbose;

		public Host(string host, int port)
		{
			listener.Prefixes.Add("http://" + host + ":" + port + "/");
		}

		/// <summary>The colour of tile x, y of the road map.</summary>
		public static Color Colour(int x, int y)
		{
			return Color.FromArgb(40 + x * 53 % 200, 40 + y * 97 % 200, 40 + (x + y) * 31 % 200);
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
					try { Handle(context); }
					catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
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
			// the downloader sends its parameters in the path: /vt/lyrs=m@253000000&hl=en-US&...&x=..&y=..&z=..&s=..
			string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
			NameValueCollection q = HttpUtility.ParseQueryString(path.StartsWith("/vt/") ? path.Substring(4) : "");
			q.Add(context.Request.QueryString);
			byte[] body;
			int x, y, z;
			if (int.TryParse(q["x"], out x) && int.TryParse(q["y"], out y) && int.TryParse(q["z"], out z))
			{
				bool satellite = (q["lyrs"] ?? "").StartsWith("s");
				body = Tile(x, y, z, satellite);
				context.Response.ContentType = "image/png";
				if (Verbose) Console.WriteLine("tile " + z + "/" + x + "/" + y + (satellite ? " s" : " m"));
			}
			else
			{
				body = Encoding.UTF8.GetBytes("<html><body>tile server stand-in</body></html>");
				context.Response.ContentType = "text/html";
			}
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		static byte[] Tile(int x, int y, int z, bool satellite)
		{
			Color c = Colour(x, y);
			if (satellite)
			{
				c = Color.FromArgb(c.R / 2, c.G / 2, c.B / 2);
			}
			using (Bitmap bmp = new Bitmap(256, 256))
			using (Graphics g = Graphics.FromImage(bmp))
			using (Font font = new Font(FontFamily.GenericSansSerif, 14))
			using (MemoryStream ms = new MemoryStream())
			{
				g.Clear(c);
				g.DrawRectangle(Pens.Black, 0, 0, 255, 255);
				g.DrawString(z + "/" + x + "/" + y, font, Brushes.White, 8, 8);
				bmp.Save(ms, ImageFormat.Png);
				return ms.ToArray();
			}
		}
	}

	static class Program
	{
		static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
			string host = args.Length > 1 ? args[1] : "127.0.0.1";
			Host server = new Host(host, port) { Verbose = true };
			server.Start();
			Console.WriteLine("Tile server stand-in on http://" + host + ":" + port + "/ (Ctrl+C ends it)");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
