/*
 * Wraps a native feature handle that pairs a geometry with attribute values, and all values cross
 * the interop boundary as strings. The typed getter reads the string and parses it by the field's
 * native type. The typed setter formats with the invariant culture so that values read back the
 * same way. Name-based members look up the index and defer to the index-based ones. The finalizer
 * frees the handle, so an object built on a handle owns it.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace JalvoVik.Objects
{
	/// <summary>
	/// Feature 类表示一个地物: 一个几何对象及其属性值.
	/// </summary>
	public class Feature
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern IntPtr EM_F_CreateInstance();

		[DllImport("EMap.dll")]
		private static extern void EM_F_DestroyInstance(IntPtr hFeature);

		[DllImport("EMap.dll")]
		private static extern void EM_F_PrepareField(IntPtr hFeature, IntPtr hCursor);

		[DllImport("EMap.dll")]
		private static extern IntPtr EM_F_GetGeometry(IntPtr hFeature);

		[DllImport("EMap.dll")]
		private static extern bool EM_F_SetGeometry(IntPtr hFeature, IntPtr hGeometry);

		[DllImport("EMap.dll")]
		private static extern int EM_F_GetFieldCount(IntPtr hFeature);

		[DllImport("EMap.dll")]
		private static extern int EM_F_GetFieldIndex(IntPtr hFeature, string strFieldName);

		[DllImport("EMap.dll")]
		private static extern void EM_F_GetFieldNameAt(IntPtr hFeature, int nIndex, StringBuilder strFieldName);

		[DllImport("EMap.dll")]
		private static extern int EM_F_GetFieldTypeAt(IntPtr hFeature, int nIndex);

		[DllImport("EMap.dll")]
		private static extern void EM_F_GetFieldStringValueAt(IntPtr hFeature, int nIndex, StringBuilder strValue);

		[DllImport("EMap.dll")]
		private static extern bool EM_F_SetFieldStringValueAt(IntPtr hFeature, int nIndex, string strValue);
		#endregion

		/// <summary>
		/// Native handle passed to every call; it is set to zero once the finalizer has destroyed
		/// it.
		/// </summary>
		internal IntPtr hFeature;

		/// <summary>
		/// 创建一个空地物, 用PrepareField取得图层的字段后再赋值.
		/// </summary>
		public Feature()
		{
			hFeature = EM_F_CreateInstance();
		}

		/// <summary>
		/// Takes ownership of an existing handle, which the finalizer will destroy.
		/// </summary>
		internal Feature(IntPtr hFeature)
		{
			this.hFeature = hFeature;
		}

		~Feature()
		{
			if (hFeature != IntPtr.Zero)
			{
				EM_F_DestroyInstance(hFeature);
				hFeature = IntPtr.Zero;
			}
		}

		/// <summary>
		/// 按游标所在图层的字段结构准备属性字段
		/// </summary>
		public void PrepareField(DataCursor cursor)
		{
			EM_F_PrepareField(hFeature, cursor.hCursor);
		}

		/// <summary>
		/// 返回地物几何对象的副本, 没有时返回null.
		/// </summary>
		public Geometry GetGeometry()
		{
			// A zero handle from the native side becomes null; otherwise the returned object owns
			// the handle it wraps.
			return Geometry.CreateGeometry(EM_F_GetGeometry(hFeature));
		}

		/// <summary>
		/// 设置地物的几何对象 (复制)
		/// </summary>
		public bool SetGeometry(Geometry geometry)
		{
			return EM_F_SetGeometry(hFeature, geometry.hGeometry);
		}

		/// <summary>
		/// 字段数
		/// </summary>
		public int FieldCount
		{
			get
			{
				return EM_F_GetFieldCount(hFeature);
			}
		}

		public string GetFieldNameAt(int nIndex)
		{
			StringBuilder strName = new StringBuilder(256);
			EM_F_GetFieldNameAt(hFeature, nIndex, strName);
			return strName.ToString();
		}

		public string GetFieldStringValueAt(int nIndex)
		{
			StringBuilder strValue = new StringBuilder(256);
			EM_F_GetFieldStringValueAt(hFeature, nIndex, strValue);
			return strValue.ToString();
		}

		public string GetFieldStringValue(string strFieldName)
		{
			return GetFieldStringValueAt(EM_F_GetFieldIndex(hFeature, strFieldName));
		}

		public bool SetFieldStringValueAt(int nIndex, string strValue)
		{
			return EM_F_SetFieldStringValueAt(hFeature, nIndex, strValue);
		}

		public bool SetFieldStringValue(string strFieldName, string strValue)
		{
			return SetFieldStringValueAt(EM_F_GetFieldIndex(hFeature, strFieldName), strValue);
		}

		/// <summary>
		/// 按字段类型返回属性值: 整数、实数、日期或文本; 空值为null.
		/// </summary>
		public object GetFieldValueAt(int nIndex)
		{
			string strValue = GetFieldStringValueAt(nIndex);
			// An empty string is the null value, so a field read back as empty never reaches the
			// type switch.
			if (strValue.Length == 0)
				return null;
			long lValue;
			double dValue;
			DateTime dtValue;
			switch ((FieldType)EM_F_GetFieldTypeAt(hFeature, nIndex))
			{
				// Boolean and all integer widths are parsed as long: "42" returns 42L and "1"
				// returns 1L, while text such as "true" fails to parse and comes back as the
				// string.
				case FieldType.Boolean:
				case FieldType.Byte:
				case FieldType.INT16:
				case FieldType.INT32:
				case FieldType.INT64:
					if (long.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue))
						return lValue;
					break;
				case FieldType.Float:
				case FieldType.Double:
					if (double.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
						return dValue;
					break;
				case FieldType.Date:
				case FieldType.Time:
				case FieldType.TimeStamp:
					// Dates are parsed with the invariant culture, the same culture
					// SetFieldValueAt writes with.
					if (DateTime.TryParse(strValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue))
						return dtValue;
					break;
			}
			// Unparsable values and field types not listed are returned as the raw string.
			return strValue;
		}

		public object GetFieldValue(string strFieldName)
		{
			return GetFieldValueAt(EM_F_GetFieldIndex(hFeature, strFieldName));
		}

		/// <summary>
		/// 设置属性值; 数值按固定区域格式写入.
		/// </summary>
		public bool SetFieldValueAt(int nIndex, object value)
		{
			// Convert.ToString gives an empty string for null, so setting null stores the value
			// that GetFieldValueAt reads back as null.
			return SetFieldStringValueAt(nIndex, Convert.ToString(value, CultureInfo.InvariantCulture));
		}

		public bool SetFieldValue(string strFieldName, object value)
		{
			return SetFieldValueAt(EM_F_GetFieldIndex(hFeature, strFieldName), value);
		}
	}
}
