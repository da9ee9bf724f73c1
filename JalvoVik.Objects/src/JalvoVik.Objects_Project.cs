/*
 * Component that owns a native project handle created in the constructor. Create, Open, Save,
 * SaveAs and Close forward to native calls on that handle and return the native flag where there
 * is one. Map, Layout and Resource build a new wrapper on each read around the handle the project
 * returns, and LayoutView.Attach reads hProject directly. The native instance is destroyed only by
 * the finalizer, because Dispose is not overridden here.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 工程
	/// </summary>
    public class Project : System.ComponentModel.Component
    {
        #region DLL Import
    	/// <summary>
    	/// Each import takes the project handle first; paths are passed as strings by default
    	/// marshalling.
    	/// </summary>
    	[DllImport("EMap.dll")]
        unsafe private extern static bool		EM_P_Close			(IntPtr hProject);
    	
    	[DllImport("EMap.dll")]
        unsafe private extern static bool		EM_P_Create			(IntPtr hProject, string strPath);
    	
		[DllImport("EMap.dll")]
        unsafe private extern static IntPtr		EM_P_CreateInstance	();
    	
		[DllImport("EMap.dll")]
        unsafe private extern static void		EM_P_DestroyInstance(IntPtr hProject);
    	
		[DllImport("EMap.dll")]
        unsafe private extern static IntPtr		EM_P_GetMap			(IntPtr hProject);
    	
		[DllImport("EMap.dll")]
        unsafe private extern static IntPtr		EM_P_GetLayout		(IntPtr hProject);
    	
		[DllImport("EMap.dll")]
        unsafe private extern static void		EM_P_GetPath		(IntPtr hProject, System.Text.StringBuilder strPath);
    	
		[DllImport("EMap.dll")]
        unsafe private extern static IntPtr		EM_P_GetResource	(IntPtr hProject);
    	
		[DllImport("EMap.dll")]
        unsafe private extern static bool		EM_P_IsOpen			(IntPtr hProject);
    	
		[DllImport("EMap.dll")]
        unsafe private extern static bool		EM_P_Open			(IntPtr hProject, string strPath);
    	
		[DllImport("EMap.dll")]
        unsafe private extern static bool		EM_P_Save			(IntPtr hProject);
    	
		[DllImport("EMap.dll")]
        unsafe private extern static bool		EM_P_SaveAs			(IntPtr hProject, string strPath);
        #endregion

        #region 属性和构造函数
        /// <summary>
        /// Internal so LayoutView.Attach can pass it to native code; zero if creation failed.
        /// </summary>
        internal IntPtr hProject;
        
        public  Project()
        {
        	// Any exception during creation is swallowed, so hProject stays zero and later calls
        	// pass zero to native code.
        	try
        	{
				hProject = EM_P_CreateInstance();
        	}
			catch (Exception)
			{
			}            
        }

		/// <summary>
		/// Closes the project but keeps hProject, so the finalizer still destroys the native
		/// instance.
		/// </summary>
		public void Close()
		{
			EM_P_Close(hProject);
		}

		public bool Create(string strPath)
		{
			return EM_P_Create(hProject, strPath);
		}

		/// <summary>
		/// With no Dispose override, this is the only place the native instance is destroyed, and
		/// it happens when the collector finalizes the object.
		/// </summary>
		~Project()
        {
            if (hProject != IntPtr.Zero)
            {
                EM_P_DestroyInstance(hProject);
                hProject = IntPtr.Zero;
            }
        }

		public bool Open(string strPath)
		{
			return EM_P_Open(hProject, strPath);
		}

		/// <summary>
		/// Save and SaveAs return the native success flag, as Open does.
		/// </summary>
		public bool Save()
		{
			return EM_P_Save(hProject);
		}

		public bool SaveAs(string strPath)
		{
			return EM_P_SaveAs(hProject, strPath);
		}
		#endregion

        #region 属性
        /// <summary>
        /// 工程是否有效
        /// </summary>
		public bool IsOpen{get {return EM_P_IsOpen(hProject);}}
		
        /// <summary>
        /// 工程对应的电子地图
        /// </summary>
		public Map			Map		{get {return new Map(EM_P_GetMap(hProject));}}
		
        /// <summary>
        /// 工程对应的电子地图布局
        /// </summary>
		public Layout		Layout	{get {return new Layout(EM_P_GetLayout(hProject));}}
		
        /// <summary>
        /// 工程路径
        /// </summary>
		public string		Path
		{
			get
			{
				// The native side writes the path into a 256-character buffer, which is then
				// converted to a string.
				System.Text.StringBuilder strPath = new System.Text.StringBuilder(256);
				EM_P_GetPath(hProject, strPath);
				return strPath.ToString();
			}
		}
		
        /// <summary>
        /// 工程对应的电子地图资源信息
        /// </summary>
		public Resource		Resource{get {return new Resource(EM_P_GetResource(hProject));}}
		#endregion
    }
}
