/*
 * Adds the map element's view center and scale to LayoutElement, using the inherited handle.
 * CreateLayoutElement builds it when the native type code is LayoutMap.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// LayoutMap 类表示布局中的地图元素
	/// </summary>
	public class LayoutMap : LayoutElement
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern void EM_LM_GetMapCenter(IntPtr hLayoutMap, out double x, out double y);

		[DllImport("EMap.dll")]
		private static extern void EM_LM_SetMapCenter(IntPtr hLayoutMap, double x, double y);

		[DllImport("EMap.dll")]
		private static extern double EM_LM_GetMapScale(IntPtr hLayoutMap);

		[DllImport("EMap.dll")]
		private static extern void EM_LM_SetMapScale(IntPtr hLayoutMap, double dMapScale);
		#endregion

		internal LayoutMap(IntPtr hLayoutElement) : base(hLayoutElement)
		{
		}

		/// <summary>
		/// 获得或设置布局地图的中心点 (地图坐标)
		/// </summary>
		public Point2D MapCenter
		{
			get
			{
				double x = 0, y = 0;
				EM_LM_GetMapCenter(hLayoutElement, out x, out y);
				// A new Point2D is built on every read, so changing the returned value does not
				// move the map. Assign MapCenter to apply a change.
				return new Point2D(x, y);
			}
			set
			{
				EM_LM_SetMapCenter(hLayoutElement, value.X, value.Y);
			}
		}

		/// <summary>
		/// 获得或设置布局地图的比例尺
		/// </summary>
		public double MapScale
		{
			get
			{
				return EM_LM_GetMapScale(hLayoutElement);
			}
			set
			{
				EM_LM_SetMapScale(hLayoutElement, value);
			}
		}
	}
}
