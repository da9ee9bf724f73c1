// Stand-in for OpenNETCF.Desktop.Communication (RAPI), which can't be had. There is no handheld here: the
// "device" is a folder on this machine, named by the environment variable RAPI_DEVICE_DIR or, when that is not
// set, by the appSettings key "RAPIDeviceFolder" of the program's .config file. Device paths such as
// "\My Documents\FieldData" are taken relative to that folder. Written from how FrmImportData calls it.
using System;
using System.Configuration;
using System.IO;

namespace OpenNETCF.Desktop.Communication
{
	public delegate void RAPIConnectedHandler();

	public delegate void DoTransportHandler();

	public delegate void ExceptionEventHandler(RAPIException e);

	public class RAPIException : Exception
	{
		public RAPIException(string message) : base(message)
		{
		}

		public RAPIException(string message, Exception inner) : base(message, inner)
		{
		}
	}

	public class RAPI
	{
		public enum EFileCopyBufferSize
		{
			extraLarge = 0x100000
		}

		private string _root;

		public event ExceptionEventHandler ThrowException;

		public event RAPIConnectedHandler RAPIConnected;

		public event RAPIConnectedHandler RAPIDisconnected;

		/// <summary>Raised after each block written by CopyFileToDevice; nCurrentLength holds its size.</summary>
		public event DoTransportHandler Transporting;

		public EFileCopyBufferSize FileCopyBufferSize { get; set; } = EFileCopyBufferSize.extraLarge;

		public long nCurrentLength { get; private set; }

		public bool Connected
		{
			get { return _root != null && Directory.Exists(_root); }
		}

		/// <summary>The folder that plays the device, or null when none is set.</summary>
		public static string DeviceFolder
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("RAPI_DEVICE_DIR");
				return string.IsNullOrEmpty(dir) ? ConfigurationManager.AppSettings["RAPIDeviceFolder"] : dir;
			}
		}

		/// <summary>
		/// Connects when the device folder exists and raises RAPIConnected; otherwise raises ThrowException, or
		/// throws when waitForInit asks to wait for the device.
		/// </summary>
		public void Connect(bool waitForInit, int timeoutSeconds)
		{
			string dir = DeviceFolder;
			if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
			{
				RAPIException ex = new RAPIException("No device: set RAPI_DEVICE_DIR to an existing folder");
				if (waitForInit)
				{
					throw ex;
				}
				if (ThrowException != null)
				{
					ThrowException(ex);
				}
				return;
			}
			_root = dir;
			if (RAPIConnected != null)
			{
				RAPIConnected();
			}
		}

		/// <summary>The device folder went away: the connection is lost.</summary>
		private void Disconnect()
		{
			if (_root == null)
			{
				return;
			}
			_root = null;
			if (RAPIDisconnected != null)
			{
				RAPIDisconnected();
			}
		}

		private string LocalPath(string devicePath)
		{
			if (!Connected)
			{
				if (_root != null)
				{
					Disconnect();
				}
				throw new RAPIException("The device is not connected");
			}
			string relative = devicePath.Replace('\\', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar);
			return Path.Combine(_root, relative);
		}

		public bool DeviceFileExists(string devicePath)
		{
			string path = LocalPath(devicePath);
			return File.Exists(path) || Directory.Exists(path);
		}

		public void CreateDeviceDirectory(string devicePath)
		{
			try
			{
				Directory.CreateDirectory(LocalPath(devicePath));
			}
			catch (IOException ex)
			{
				throw new RAPIException("Could not create " + devicePath, ex);
			}
		}

		public void CopyFileToDevice(string localFile, string deviceFile)
		{
			string target = LocalPath(deviceFile);
			try
			{
				byte[] buffer = new byte[(int)FileCopyBufferSize];
				using (FileStream src = File.OpenRead(localFile))
				using (FileStream dst = File.Create(target))
				{
					int read;
					while ((read = src.Read(buffer, 0, buffer.Length)) > 0)
					{
						dst.Write(buffer, 0, read);
						nCurrentLength = read;
						if (Transporting != null)
						{
							Transporting();
						}
					}
				}
			}
			catch (IOException ex)
			{
				throw new RAPIException("Could not copy " + localFile + " to " + deviceFile, ex);
			}
			catch (UnauthorizedAccessException ex)
			{
				throw new RAPIException("Could not copy " + localFile + " to " + deviceFile, ex);
			}
		}
	}
}
