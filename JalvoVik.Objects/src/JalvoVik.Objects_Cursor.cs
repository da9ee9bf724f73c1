/*
 * Wraps a native record-set cursor handle and forwards navigation, reads, edits and field queries
 * to the native library through P/Invoke. Instances are built only inside the assembly from a
 * handle that this object then destroys, either in Dispose or in the finalizer. Features and
 * layers it hands out are new wrappers around handles returned by native code, and a zero handle
 * comes back as null. Close calls the native close but keeps the handle, so destruction still
 * happens later through Dispose or the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
    /// <summary>
    /// SkyMap记录集游标类
    /// </summary>
	public class DataCursor : System.IDisposable
	{
		#region DLL Import
        /// <summary>
        /// Every import takes the cursor handle first; with no MarshalAs given, each bool return is
        /// marshalled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("EMap.dll")]
        unsafe private extern static int	EM_C_AddFeature			(IntPtr hCursor, IntPtr hFeature);
		
        [DllImport("EMap.dll")]
        unsafe private extern static void	EM_C_Close				(IntPtr hCursor);
		
        [DllImport("EMap.dll")]
        unsafe private extern static bool	EM_C_DeleteAllFeature	(IntPtr hCursor);
		
        [DllImport("EMap.dll")]
        unsafe private extern static bool	EM_C_DeleteFeature		(IntPtr hCursor);
		
        [DllImport("EMap.dll")]
        unsafe private extern static void	EM_C_DestroyInstance	(IntPtr hCursor);
		
        [DllImport("EMap.dll")]
        unsafe private extern static IntPtr	EM_C_GetFeature			(IntPtr hCursor);
		
        [DllImport("EMap.dll")]
        unsafe private extern static int	EM_C_GetFieldCount		(IntPtr hCursor);
		
        [DllImport("EMap.dll")]
        unsafe private extern static int	EM_C_GetFieldIndexbyName(IntPtr hCursor, string strFieldName);
		
        /// <summary>
        /// The five StringBuilder arguments are buffers that the native side fills; their capacity
        /// is set by the caller (256 in GetFieldInfoAt).
        /// </summary>
        [DllImport("EMap.dll")]
        unsafe private extern static void	EM_C_GetFieldInfoAt		(IntPtr hCursor, int nIndex, out bool bRequired, out int nType, System.Text.StringBuilder strName, System.Text.StringBuilder strDefaultValue, System.Text.StringBuilder strForeignName, System.Text.StringBuilder strDescription, System.Text.StringBuilder strSelections);

        [DllImport("EMap.dll")]
        unsafe private extern static int	EM_C_GetID				(IntPtr hCursor);
		
        [DllImport("EMap.dll")]
        unsafe private extern static IntPtr	EM_C_GetLayer			(IntPtr hCursor);
        
        [DllImport("EMap.dll")]
        unsafe private extern static int	EM_C_GetRecordCount		(IntPtr hCursor);
		
        [DllImport("EMap.dll")]
        unsafe private extern static bool	EM_C_IsBOF				(IntPtr hCursor);
        
        [DllImport("EMap.dll")]
        unsafe private extern static bool	EM_C_IsEmpty			(IntPtr hCursor);
        
        [DllImport("EMap.dll")]
        unsafe private extern static bool	EM_C_IsEOF				(IntPtr hCursor);
        
        [DllImport("EMap.dll")]
        unsafe private extern static bool	EM_C_MoveFirst			(IntPtr hCursor);
        
        [DllImport("EMap.dll")]
        unsafe private extern static bool	EM_C_MoveLast			(IntPtr hCursor);
        
        [DllImport("EMap.dll")]
        unsafe private extern static bool	EM_C_MoveNext			(IntPtr hCursor);
        
        [DllImport("EMap.dll")]
        unsafe private extern static bool	EM_C_MovePrev			(IntPtr hCursor);
        
        [DllImport("EMap.dll")]
        unsafe private extern static bool	EM_C_SeekID				(IntPtr hCursor, int nID);
        
        [DllImport("EMap.dll")]
        unsafe private extern static bool	EM_C_SetFeature			(IntPtr hCursor, IntPtr hFeature);
		#endregion

		#region 属性和构造函数
        /// <summary>
        /// Internal so other wrappers in the assembly can hand this handle to native calls; it is
        /// set to zero once the native instance is destroyed.
        /// </summary>
        internal IntPtr hCursor;
        
        /// <summary>
        /// Takes ownership of the handle: this object later destroys it, so the same handle must
        /// not be wrapped twice.
        /// </summary>
        internal DataCursor(IntPtr hCursor)
        {
	        this.hCursor = hCursor;
        }

		// 添加一个对象
		public int AddFeature(Feature feature)
		{
			// A feature with a zero handle gets -1 back without any native call.
			if (feature.hFeature == IntPtr.Zero)
				return -1;
			return EM_C_AddFeature(hCursor, feature.hFeature);
		}

		// 关闭数据集游标
		public void Close()
		{
	        // The handle is left non-zero, so Dispose or the finalizer still destroys the native
	        // instance afterwards.
	        EM_C_Close(hCursor);
		}
		
		// 删除所有对象
		public bool DeleteAllFeature()
		{
			return EM_C_DeleteAllFeature(hCursor);
		}

		// 删除游标当前对象
		public bool DeleteFeature()
		{
			return EM_C_DeleteFeature(hCursor);
		}

		~DataCursor()
        {
        	// The zero test and the reset below make destruction happen once, whichever of Dispose
        	// or the finalizer runs first.
        	if (hCursor != IntPtr.Zero)
            {
                EM_C_DestroyInstance(hCursor);
                hCursor = IntPtr.Zero;
            }
        }

        // 获取游标指向的对象
		public Feature GetFeature()
		{
			// Every call creates a new Feature wrapper, so two calls at the same position give two
			// distinct objects.
			IntPtr hFeature = EM_C_GetFeature(hCursor);
			if (hFeature == IntPtr.Zero)
				return null;
			return new Feature(hFeature);
		}
		
        // 获取字段索引（通过字段名查找索引）
		public int GetFieldIndexbyName(string strFieldName)
		{
			return EM_C_GetFieldIndexbyName(hCursor, strFieldName);
		}
		
        // 获取游标中一个字段的信息
		public FieldInfo GetFieldInfoAt(int nIndex)
		{
	        bool			bRequired;
	        int				nType;
	        System.Text.StringBuilder		strName					= new System.Text.StringBuilder(256);
	        System.Text.StringBuilder		strDefaultValue			= new System.Text.StringBuilder(256);
	        System.Text.StringBuilder		strForeignName			= new System.Text.StringBuilder(256);
	        System.Text.StringBuilder		strDescription			= new System.Text.StringBuilder(256);
	        System.Text.StringBuilder		strSelections			= new System.Text.StringBuilder(256);
	        // Output strings are copied out of the 256-character buffers immediately after the
	        // call.
	        EM_C_GetFieldInfoAt(hCursor, nIndex, out bRequired, out nType, strName, strDefaultValue, strForeignName, strDescription, strSelections);

			FieldInfo fieldInfo		= new FieldInfo();
			fieldInfo.bRequired		= bRequired;
			// The cast does no range check: a native code outside the enum becomes an unnamed
			// FieldType value, not UnKnown.
			fieldInfo.nType			= (FieldType)nType;
			fieldInfo.strName		= strName.ToString();
			fieldInfo.strDefaultValue= strDefaultValue.ToString();
			fieldInfo.strForeignName= strForeignName.ToString();
			fieldInfo.strDescription= strDescription.ToString();
			fieldInfo.strSelections	= strSelections.ToString();
			return fieldInfo;
		}

		// 获取游标当前对象的ID，失败返回-1
		public int GetID()
		{
			return EM_C_GetID(hCursor);
		}

		// 移动到第一个对象
		public bool MoveFirst()
		{
			return EM_C_MoveFirst(hCursor);
		}
		
		// 移动到最后一个对象
		public bool MoveLast()
		{
			return EM_C_MoveLast(hCursor);
		}

		// 后移对象
		public bool MoveNext()
		{
			return EM_C_MoveNext(hCursor);
		}

		// 前移到对象
		public bool MovePrev()
		{
			return EM_C_MovePrev(hCursor);
		}
		
		// 移动到指定ID的对象
		public bool SeekID(int nID)
		{
			// Returns the native success flag; whether the position moves on failure is decided by
			// native code.
			return EM_C_SeekID(hCursor, nID);
		}
		
		// 更新游标指向的对象
		public bool SetFeature(Feature feature)
		{
			// Same zero-handle guard as AddFeature, but failure is reported as false.
			if (feature.hFeature == IntPtr.Zero)
				return false;
			return EM_C_SetFeature(hCursor, feature.hFeature);
		}
		#endregion

		#region IDisposable 成员
		public void Dispose()
		{
        	// Same guard as the finalizer; after this runs, the finalizer finds a zero handle and
        	// does nothing.
        	if (hCursor != IntPtr.Zero)
            {
                EM_C_DestroyInstance(hCursor);
                hCursor = IntPtr.Zero;
            }
        }
        #endregion

        #region 属性
		// 游标中字段的数目
		public int FieldCount{get {return EM_C_GetFieldCount(hCursor);}}

        // 游标是否位于指向集合中的第一个MapObject对象之前的位置
		public bool IsBOF{get {return EM_C_IsBOF(hCursor);}}

        // 游标是否为空
		public bool IsEmpty{get {return EM_C_IsEmpty(hCursor);}}

        // 游标是否位于指向集合中的最后一个MapObject对象之后的位置
		public bool IsEOF{get {return EM_C_IsEOF(hCursor);}}

        // 游标对应的层
        public Layer Layer
		{
			get
			{
				IntPtr hLayer = EM_C_GetLayer(hCursor);
				if (hLayer == IntPtr.Zero)
					return null;
				// Each read builds a fresh wrapper through Layer.CreateLayer; a zero handle yields
				// null.
				return JalvoVik.Objects.Layer.CreateLayer(hLayer);
			}
		}

		// 游标对应的对象个数
		public int RecordCount{get {return EM_C_GetRecordCount(hCursor);}}
		#endregion
	}
}
