// Stand-in for the DataTransService web service, which can't be had. Written from MilaVo's SOAP client
// (MilaVo/src/DataTransService) and its callers: the operations and what they keep, in memory.
// Every message is "<userId>|<payload>": D2<id>|<id>|... a user list, PT<lon>|<lat> a position, other text a message.
// A field user sends with its own id; the manager ("000000") sends "<to>|<payload>" to one field user.
// Files live under the data save path (the manager's application path until SetDataTransSavePath);
// tasks are the files under <save path>/Task/<userId>/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DataTransServer
{
	public class Service
	{
		public const string Manager = "000000";
		public TimeSpan HeartBeatTimeout = TimeSpan.FromSeconds(30);

		readonly object sync = new object();
		readonly HashSet<string> managers = new HashSet<string>();
		readonly Dictionary<string, DateTime> users = new Dictionary<string, DateTime>();	// field user -> last heartbeat
		readonly Dictionary<string, List<string>> inbox = new Dictionary<string, List<string>>();
		public readonly Dictionary<string, string> Positions = new Dictionary<string, string>();
		public string SavePath = Directory.GetCurrentDirectory();

		#region Users
		public bool ManagerLogin(string user, string pass, string appPath)
		{
			if (string.IsNullOrEmpty(user)) return false;
			lock (sync)
			{
				managers.Add(user);
				if (!string.IsNullOrEmpty(appPath)) SavePath = appPath;
				Post(user, user + "|" + UserList());
			}
			Console.WriteLine("manager " + user + " logged in");
			return true;
		}

		public bool ManagerLogout(string user)
		{
			lock (sync)
			{
				inbox.Remove(user);
				return managers.Remove(user);
			}
		}

		public int Login(string user, string pass)
		{
			if (string.IsNullOrEmpty(user) || user.Contains("|") || user == Manager) return 0;
			lock (sync)
			{
				users[user] = DateTime.Now;
				Broadcast(user + "|" + UserList(), user);
			}
			Console.WriteLine("user " + user + " logged in");
			return 1;
		}

		public void Logout(string user)
		{
			lock (sync) Drop(user);
		}

		public void HeartBeat(string user)
		{
			lock (sync) if (users.ContainsKey(user)) users[user] = DateTime.Now;
		}

		// drops the field users whose heartbeat is older than HeartBeatTimeout
		public string CheckHBTime()
		{
			lock (sync)
			{
				foreach (string user in users.Where(u => DateTime.Now - u.Value > HeartBeatTimeout).Select(u => u.Key).ToList())
					Drop(user);
				return UserList().Substring(2);
			}
		}

		public string[] GetUserList()
		{
			lock (sync) return managers.Concat(users.Keys).ToArray();
		}

		void Drop(string user)
		{
			if (!users.Remove(user)) return;
			inbox.Remove(user);
			Broadcast(user + "|" + UserList(), user);
			Console.WriteLine("user " + user + " logged out");
		}

		string UserList()
		{
			return "D2" + string.Concat(GetUserList().Select(u => u + "|"));
		}
		#endregion

		#region Messages
		// returns how many users the message was queued for
		public int SendMessage(string user, string message)
		{
			if (message == null) return 0;
			lock (sync)
			{
				if (managers.Contains(user))
				{
					int bar = message.IndexOf('|');
					if (bar < 0 || !users.ContainsKey(message.Substring(0, bar))) return 0;
					Post(message.Substring(0, bar), user + "|" + message.Substring(bar + 1));
					return 1;
				}
				if (!users.ContainsKey(user)) return 0;
				users[user] = DateTime.Now;
				if (message.StartsWith("PT")) Positions[user] = message.Substring(2);
				foreach (string m in managers) Post(m, user + "|" + message);
				return managers.Count;
			}
		}

		public string[] ReceMessage(string user)
		{
			lock (sync)
			{
				List<string> list;
				if (!inbox.TryGetValue(user, out list)) return new string[0];
				inbox.Remove(user);
				return list.ToArray();
			}
		}

		void Post(string to, string message)
		{
			List<string> list;
			if (!inbox.TryGetValue(to, out list)) inbox[to] = list = new List<string>();
			list.Add(message);
		}

		void Broadcast(string message, string except)
		{
			foreach (string to in managers.Concat(users.Keys))
				if (to != except) Post(to, message);
		}
		#endregion

		#region Files
		public void SetDataTransSavePath(string path)
		{
			if (string.IsNullOrEmpty(path)) return;	// no path chosen yet: the application path stays
			Directory.CreateDirectory(path);
			lock (sync) SavePath = path;
		}

		public string FullPath(string fileName)
		{
			return Path.Combine(SavePath, fileName.Replace('\\', Path.DirectorySeparatorChar));
		}

		public void CreateProjectPath(string projectName)
		{
			Directory.CreateDirectory(FullPath(projectName));
		}

		public bool IsFileExist(string fileName)
		{
			return File.Exists(FullPath(fileName));
		}

		public long GetFileSize(string fileName)
		{
			FileInfo info = new FileInfo(FullPath(fileName));
			return info.Exists ? info.Length : -1;
		}

		// bytes begin..end-1 of the file
		public byte[] GetBinaryFile(string fileName, long begin, long end)
		{
			using (FileStream fs = File.OpenRead(FullPath(fileName)))
			{
				fs.Position = begin;
				byte[] bytes = new byte[Math.Max(0, Math.Min(end, fs.Length) - begin)];
				fs.Read(bytes, 0, bytes.Length);
				return bytes;
			}
		}

		// writes one piece of a file: a new file unless exist (then appended); returns the size so far
		public long Upload(string path, bool exist, int length, byte[] bytes)
		{
			if (length > bytes.Length) throw new ArgumentException("length " + length + " but " + bytes.Length + " bytes sent");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (FileStream fs = new FileStream(path, exist ? FileMode.Append : FileMode.Create))
			{
				fs.Write(bytes, 0, length);
				return fs.Length;
			}
		}

		public bool Cancel(string path)
		{
			if (!File.Exists(path)) return false;
			File.Delete(path);
			return true;
		}

		// a layer file is written to <name>.part and becomes <name> with its last piece
		public long EndUploadLayerFile(string fileName, bool exist, int length, byte[] bytes)
		{
			string path = FullPath(fileName);
			long size = Upload(path + ".part", exist, length, bytes);
			File.Delete(path);
			File.Move(path + ".part", path);
			return size;
		}

		// "<userId>|Task/<userId>/<file>" for every task file
		public string[] GetUeserTask()
		{
			string dir = FullPath("Task");
			if (!Directory.Exists(dir)) return new string[0];
			return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Where(f => !f.EndsWith(".part")).OrderBy(f => f)
				.Select(f => Path.GetFileName(Path.GetDirectoryName(f)) + "|" + f.Substring(SavePath.Length).TrimStart(Path.DirectorySeparatorChar).Replace('\\', '/')).ToArray();
		}
		#endregion
	}
}
