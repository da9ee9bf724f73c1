/*
 * Wraps a map's selection handle and forwards every call to EMap.dll. IDs are added one at a time
 * or replaced in bulk from a DataCursor, and ToCursor turns the selection back into a cursor.
 * Layer and Style work on the same handle. Because setting Layer empties the selection, set the
 * layer before calling Add.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 地图的选择集: 一个矢量图层中被选中地物的ID.
	/// </summary>
	public class Selection
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern bool EM_SEL_Add(IntPtr hSelection, int nID);

		[DllImport("EMap.dll")]
		private static extern int EM_SEL_GetCount(IntPtr hSelection);

		[DllImport("EMap.dll")]
		private static extern bool EM_SEL_FromCursor(IntPtr hSelection, IntPtr hCursor);

		[DllImport("EMap.dll")]
		private static extern IntPtr EM_SEL_ToCursor(IntPtr hSelection);

		[DllImport("EMap.dll")]
		private static extern IntPtr EM_SEL_GetLayer(IntPtr hSelection);

		[DllImport("EMap.dll")]
		private static extern void EM_SEL_SetLayer(IntPtr hSelection, IntPtr hLayer);

		[DllImport("EMap.dll")]
		private static extern void EM_SEL_RemoveAll(IntPtr hSelection);
		#endregion

		internal IntPtr hSelection;

		/// <summary>
		/// The handle belongs to the map, so this wrapper has no finalizer.
		/// </summary>
		internal Selection(IntPtr hSelection)
		{
			this.hSelection = hSelection;
		}

		/// <summary>
		/// 添加一个地物ID
		/// </summary>
		public bool Add(int nID)
		{
			return EM_SEL_Add(hSelection, nID);
		}

		/// <summary>
		/// 选中的地物数
		/// </summary>
		public int Count
		{
			get
			{
				return EM_SEL_GetCount(hSelection);
			}
		}

		/// <summary>
		/// 以游标中的全部地物替换选择集, 图层取游标的图层.
		/// </summary>
		public bool FromCursor(DataCursor cursor)
		{
			// A null cursor throws here, because its handle is read directly.
			return EM_SEL_FromCursor(hSelection, cursor.hCursor);
		}

		/// <summary>
		/// 返回选中地物的游标, 选择集为空时返回null.
		/// </summary>
		public DataCursor ToCursor()
		{
			IntPtr hCursor = EM_SEL_ToCursor(hSelection);
			// A zero handle from the native side becomes null, so callers must check the result.
			if (hCursor == IntPtr.Zero) return null;
			return new DataCursor(hCursor);
		}

		/// <summary>
		/// 选择集所在的图层; 设置新图层时清空选择集.
		/// </summary>
		public Layer Layer
		{
			get
			{
				return Layer.CreateLayer(EM_SEL_GetLayer(hSelection));
			}
			set
			{
				// Assigning null sends a zero handle instead of throwing.
				EM_SEL_SetLayer(hSelection, value == null ? IntPtr.Zero : value.hLayer);
			}
		}

		public void RemoveAll()
		{
			EM_SEL_RemoveAll(hSelection);
		}

		/// <summary>
		/// 选中地物的显示风格
		/// </summary>
		public Style Style
		{
			get
			{
				// The style is read from and written to the selection handle itself, the same way
				// TrackingLayer and VectorLayer handle theirs.
				return Style.FromHandle(hSelection);
			}
			set
			{
				// A null value throws here, because ToHandle is called on it directly.
				value.ToHandle(hSelection);
			}
		}
	}
}
