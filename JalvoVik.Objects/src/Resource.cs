/*
 * Exposes a native symbol resource from EMap.dll through a handle adopted in the internal
 * constructor; the class neither creates nor destroys it. Open loads from a path. IsOpen, the two
 * symbol library getters and Path read native state, while Save and SaveAs write it back and Close
 * ends it. Each library getter wraps a new managed object around the native handle on every read.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// Resource 提供符号库资源
	/// </summary>
	public class Resource
	{
        internal IntPtr hResource;

		#region DllImport
		
		[DllImport("EMap.dll")]		
		private static extern void EM_R_Close( IntPtr hResource);

		[DllImport("EMap.dll")]		
		private static extern IntPtr EM_R_GetLineSymbolLib(IntPtr hResource);

		[DllImport("EMap.dll")]		
		private static extern IntPtr EM_R_GetMarkerSymbolLib(IntPtr hResource);

		[DllImport("EMap.dll")]		
		private static extern void EM_R_GetPath( IntPtr hResource, StringBuilder strPath);

		[DllImport("EMap.dll")]		
		private static extern bool EM_R_IsOpen( IntPtr hResource);

		[DllImport("EMap.dll")]		
		private static extern bool EM_R_Open(IntPtr hResource, string strPath);

		[DllImport("EMap.dll")]		
		private static extern bool EM_R_Save( IntPtr hResource);

		[DllImport("EMap.dll")]		
		private static extern bool EM_R_SaveAs(IntPtr hResource, string strPath);

		#endregion

		internal Resource(IntPtr hResource) 
		{
			this.hResource = hResource;
		}

        /// <summary>
        /// 关闭资源
        /// </summary>
		public void Close()
		{
            EM_R_Close(hResource);
		}

        /// <summary>
        /// 打开符号库资源
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
		public bool Open(string strPath)
		{
            // The native success flag is returned unchanged. With no CharSet on the import, the
            // path is marshalled as an ANSI string.
            return EM_R_Open(hResource, strPath);
		}

        /// <summary>
        /// 保存独立资源
        /// </summary>
        /// <returns></returns>
		public bool Save()
		{
            return EM_R_Save(hResource);
		}

        /// <summary>
        /// 另存为独立资源
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
		public bool SaveAs(string strPath)
		{
            return EM_R_SaveAs(hResource, strPath);
		}

        /// <summary>
        /// 布尔表示符号库是否已经打开，（请先执行Open方法）
        /// </summary>
		public bool IsOpen
		{
			get
			{
                return EM_R_IsOpen(hResource);
			}
		}

        /// <summary>
        /// 获得线符号库，（请先执行Open方法）
        /// </summary>
		public LineSymbolLib LineSymbolLib
		{
			get
			{
                // No zero check is made here, so a zero native handle still yields a LineSymbolLib
                // object rather than null. MarkerSymbolLib below behaves the same way.
                return new LineSymbolLib(EM_R_GetLineSymbolLib(hResource));
			}
		}

        /// <summary>
        /// 获得点符号库，（请先执行Open方法）
        /// </summary>
		public MarkerSymbolLib MarkerSymbolLib
		{
			get
			{
                return new MarkerSymbolLib(EM_R_GetMarkerSymbolLib(hResource));
			}
		}

        /// <summary>
        /// 获得路径，此属性只读
        /// </summary>
		public string Path
		{
			get
			{
				// The native call writes the path into this 256-character buffer, and no length is
				// passed with it.
				StringBuilder strPath = new StringBuilder(256);
                EM_R_GetPath(hResource, strPath);
				return strPath.ToString();
			}
		}
	}
}
