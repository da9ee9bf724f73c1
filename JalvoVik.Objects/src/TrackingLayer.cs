using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 地图的跟踪图层: 按标签保存的临时几何对象, 不存入数据.
	/// </summary>
	public class TrackingLayer
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern int EM_TK_AddEvent(IntPtr hTrackingLayer, IntPtr hGeometry, string strTag);

		[DllImport("EMap.dll")]
		private static extern int EM_TK_RemoveElement(IntPtr hTrackingLayer, string strTag);

		[DllImport("EMap.dll")]
		private static extern void EM_TK_ReleaseAll(IntPtr hTrackingLayer);
		#endregion

		internal IntPtr hTrackingLayer;

		/// <summary>
		/// The handle belongs to the map, so this wrapper has no finalizer.
		/// </summary>
		internal TrackingLayer(IntPtr hTrackingLayer)
		{
			this.hTrackingLayer = hTrackingLayer;
		}

		/// <summary>
		/// 添加几何对象的副本, 返回其在跟踪图层中的序号.
		/// </summary>
		public int AddEvent(Geometry geometry, string strTag)
		{
			return EM_TK_AddEvent(hTrackingLayer, geometry.hGeometry, strTag);
		}

		/// <summary>
		/// 移除带该标签的全部对象, 返回移除的个数.
		/// </summary>
		public int RemoveElment(string strTag)
		{
			return EM_TK_RemoveElement(hTrackingLayer, strTag);
		}

		/// <summary>
		/// 移除全部对象
		/// </summary>
		public void ReleaseAll()
		{
			EM_TK_ReleaseAll(hTrackingLayer);
		}

		/// <summary>
		/// 跟踪对象的显示风格
		/// </summary>
		public Style Style
		{
			get
			{
				return Style.FromHandle(hTrackingLayer);
			}
			set
			{
				value.ToHandle(hTrackingLayer);
			}
		}
	}
}
