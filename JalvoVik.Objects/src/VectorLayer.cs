using System;
using System.Runtime.InteropServices;
using System.Text;

namespace JalvoVik.Objects
{
	/// <summary>
	/// Vector layer wrapper: fields, queries, statistics, themes and the layer style over the shared
	/// layer handle.
	/// </summary>
	public class VectorLayer : Layer
	{
		#region 接口声明
		[DllImport("EMap.dll")]
		private static extern bool EM_VL_AddField(IntPtr hVectorLayer, string strName, int nType, bool bRequired,
			string strDefaultValue, string strForeignName, string strDescription, string strSelections);

		[DllImport("EMap.dll")]
		private static extern int EM_VL_GetFieldCount(IntPtr hVectorLayer);

		[DllImport("EMap.dll")]
		private static extern int EM_VL_GetFieldIndexbyName(IntPtr hVectorLayer, string strFieldName);

		[DllImport("EMap.dll")]
		private static extern void EM_VL_GetFieldInfoAt(IntPtr hVectorLayer, int nIndex, out bool bRequired, out int nType,
			StringBuilder strName, StringBuilder strDefaultValue, StringBuilder strForeignName, StringBuilder strDescription,
			StringBuilder strSelections);

		[DllImport("EMap.dll")]
		private static extern int EM_VL_GetGeometryType(IntPtr hVectorLayer);

		[DllImport("EMap.dll")]
		private static extern IntPtr EM_VL_Query(IntPtr hVectorLayer, IntPtr hQueryDef);

		[DllImport("EMap.dll")]
		private static extern bool EM_VL_BeginTrans(IntPtr hVectorLayer);

		[DllImport("EMap.dll")]
		private static extern bool EM_VL_Commit(IntPtr hVectorLayer);

		[DllImport("EMap.dll")]
		private static extern bool EM_VL_RebuildIndex(IntPtr hVectorLayer);

		[DllImport("EMap.dll")]
		private static extern bool EM_VL_CalculateExtremum(IntPtr hVectorLayer, string strFieldName, out double dMin, out double dMax);

		[DllImport("EMap.dll")]
		private static extern int EM_VL_CalculateUniqueValues(IntPtr hVectorLayer, string strFieldName);

		[DllImport("EMap.dll")]
		private static extern void EM_VL_GetUniqueValueAt(IntPtr hVectorLayer, int nIndex, StringBuilder strValue);

		[DllImport("EMap.dll")]
		private static extern bool EM_VL_AddTheme(IntPtr hVectorLayer, IntPtr hTheme);

		[DllImport("EMap.dll")]
		private static extern int EM_VL_GetThemeCount(IntPtr hVectorLayer);

		[DllImport("EMap.dll")]
		private static extern IntPtr EM_VL_GetThemeAt(IntPtr hVectorLayer, int nIndex);

		[DllImport("EMap.dll")]
		private static extern bool EM_VL_RemoveThemeAt(IntPtr hVectorLayer, int nIndex);

		[DllImport("EMap.dll")]
		private static extern void EM_VL_RemoveAllTheme(IntPtr hVectorLayer);
		#endregion

		/// <summary>
		/// Wraps a handle owned by the map; there is no finalizer, as for the other layers.
		/// </summary>
		internal VectorLayer(IntPtr hLayer) : base(hLayer)
		{
		}

		public bool AddField(FieldInfo fieldInfo)
		{
			return EM_VL_AddField(hLayer, fieldInfo.strName, (int)fieldInfo.nType, fieldInfo.bRequired, fieldInfo.strDefaultValue,
				fieldInfo.strForeignName, fieldInfo.strDescription, fieldInfo.strSelections);
		}

		public int FieldCount
		{
			get
			{
				return EM_VL_GetFieldCount(hLayer);
			}
		}

		/// <summary>
		/// Field names in field order.
		/// </summary>
		public string[] FieldNames
		{
			get
			{
				string[] names = new string[FieldCount];
				for (int i = 0; i < names.Length; i++)
					names[i] = GetFieldInfoAt(i).strName;
				return names;
			}
		}

		/// <summary>
		/// Returns -1 when the layer has no field of that name.
		/// </summary>
		public int GetFieldIndexbyName(string strFieldName)
		{
			return EM_VL_GetFieldIndexbyName(hLayer, strFieldName);
		}

		public FieldInfo GetFieldInfoAt(int nIndex)
		{
			bool bRequired;
			int nType;
			StringBuilder strName = new StringBuilder(256), strDefaultValue = new StringBuilder(256), strForeignName = new StringBuilder(256),
				strDescription = new StringBuilder(256), strSelections = new StringBuilder(256);
			EM_VL_GetFieldInfoAt(hLayer, nIndex, out bRequired, out nType, strName, strDefaultValue, strForeignName, strDescription, strSelections);
			FieldInfo fieldInfo = new FieldInfo();
			fieldInfo.bRequired = bRequired;
			fieldInfo.nType = (FieldType)nType;
			fieldInfo.strName = strName.ToString();
			fieldInfo.strDefaultValue = strDefaultValue.ToString();
			fieldInfo.strForeignName = strForeignName.ToString();
			fieldInfo.strDescription = strDescription.ToString();
			fieldInfo.strSelections = strSelections.ToString();
			return fieldInfo;
		}

		public GeometryType GeometryType
		{
			get
			{
				return (GeometryType)EM_VL_GetGeometryType(hLayer);
			}
		}

		/// <summary>
		/// Runs the query; the cursor owns its handle. Returns null when the query fails.
		/// </summary>
		public DataCursor Query(QueryDef queryDef)
		{
			IntPtr hCursor = EM_VL_Query(hLayer, queryDef.hQueryDef);
			if (hCursor == IntPtr.Zero) return null;
			return new DataCursor(hCursor);
		}

		public bool BeginTrans()
		{
			return EM_VL_BeginTrans(hLayer);
		}

		public bool Commit()
		{
			return EM_VL_Commit(hLayer);
		}

		public bool RebuildIndex()
		{
			return EM_VL_RebuildIndex(hLayer);
		}

		/// <summary>
		/// Smallest and largest value of a numeric field; false when the layer has no such field or no value.
		/// </summary>
		public bool CalculateExtremum(string strFieldName, ref double dMin, ref double dMax)
		{
			return EM_VL_CalculateExtremum(hLayer, strFieldName, out dMin, out dMax);
		}

		/// <summary>
		/// Distinct values of a field, in ascending order.
		/// </summary>
		public string[] CalculateUniqueValues(string strFieldName)
		{
			int nCount = EM_VL_CalculateUniqueValues(hLayer, strFieldName);
			string[] values = new string[nCount];
			for (int i = 0; i < nCount; i++)
			{
				StringBuilder strValue = new StringBuilder(256);
				EM_VL_GetUniqueValueAt(hLayer, i, strValue);
				values[i] = strValue.ToString();
			}
			return values;
		}

		public bool AddTheme(Theme theme)
		{
			return EM_VL_AddTheme(hLayer, theme.hTheme);
		}

		public int ThemeCount
		{
			get
			{
				return EM_VL_GetThemeCount(hLayer);
			}
		}

		/// <summary>
		/// The native side hands back a copy of the layer's theme, which the wrapper's finalizer frees;
		/// AddTheme likewise stores a copy.
		/// </summary>
		public Theme GetThemeAt(int nIndex)
		{
			return Theme.CreateTheme(EM_VL_GetThemeAt(hLayer, nIndex));
		}

		public bool RemoveThemeAt(int nIndex)
		{
			return EM_VL_RemoveThemeAt(hLayer, nIndex);
		}

		public void RemoveAllTheme()
		{
			EM_VL_RemoveAllTheme(hLayer);
		}

		/// <summary>
		/// The layer's default drawing style.
		/// </summary>
		public Style Style
		{
			get
			{
				return Style.FromHandle(hLayer);
			}
			set
			{
				value.ToHandle(hLayer);
			}
		}
	}
}
