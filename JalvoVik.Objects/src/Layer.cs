/*
 * Abstract wrapper over a native layer handle, where every property and method forwards to an
 * EM_L_ call on hLayer with no managed caching. CreateLayer turns a raw handle into a VectorLayer
 * or RasterLayer by asking the native side for its type, and Theme.Layer reaches layers the same
 * way. Bounds and CoordSys build fresh managed objects on each read, and the string properties
 * copy native text into a builder of capacity 256. There is no finalizer, so nothing here releases
 * hLayer when the wrapper is collected.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
namespace JalvoVik.Objects
{
	public abstract class Layer
	{
		#region 接口声明
		[DllImport("EMap.dll")]
		private static extern void EM_L_Close(IntPtr hLayer);

		[DllImport("EMap.dll")]
		private static extern void EM_L_ComputeBounds(IntPtr hLayer);

		[DllImport("EMap.dll")]
		private static extern void EM_L_GetBounds(IntPtr hLayer, out double left, out double  top, out double right, out double bottom);

		[DllImport("EMap.dll")]
		private static extern IntPtr EM_L_GetCoordSys(IntPtr hLayer);

		[DllImport("EMap.dll")]
		private static extern void EM_L_GetName(IntPtr hLayer, StringBuilder strName);

		[DllImport("EMap.dll")]
		private static extern void EM_L_GetPath(IntPtr hLayer, StringBuilder strpPath);

		[DllImport("EMap.dll")]
		private static extern void EM_L_GetProviderName(IntPtr hLayer, StringBuilder strProviderName);

		[DllImport("EMap.dll")]
		private static extern int EM_L_GetType(IntPtr hLayer);

		[DllImport("EMap.dll")]
		private static extern void EM_L_GetVisibleScaleMax(IntPtr hLayer, out double dScale);

		[DllImport("EMap.dll")]
		private static extern void EM_L_GetVisibleScaleMin(IntPtr hLayer, out double dScale);

		[DllImport("EMap.dll")]
		private static extern bool EM_L_IsVisible(IntPtr hLayer);

		[DllImport("EMap.dll")]
		private static extern bool EM_L_Open(IntPtr hLayer, string strFilePath);

		[DllImport("EMap.dll")]
		private static extern bool EM_L_Save(IntPtr hLayer);

		[DllImport("EMap.dll")]
		private static extern void EM_L_SetCoordSys(IntPtr hLayer, IntPtr hCoordSys);

		[DllImport("EMap.dll")]
		private static extern void EM_L_SetVisible(IntPtr hLayer, bool bVisible);

		[DllImport("EMap.dll")]
		private static extern void EM_L_SetVisibleScaleMax(IntPtr hLayer, ref double dScale);

		[DllImport("EMap.dll")]
		private static extern void EM_L_SetVisibleScaleMin(IntPtr hLayer, ref double dScale);
		
		[DllImport("EMap.dll")]
		private static extern bool EM_L_CopyTo(IntPtr hLayer, string strFilePath);
		#endregion
		
		internal Layer(IntPtr hLayer)
		{
			this.hLayer = hLayer;
		}
		public void Close()
		{
			EM_L_Close(hLayer);
		}
		public void ComputeBounds()
		{
			EM_L_ComputeBounds(hLayer);
		}
		/// <summary>
		/// A zero handle yields null, and so does any type code other than Vector or Raster.
		/// </summary>
		internal static Layer CreateLayer(IntPtr hLayer)
		{
			if(hLayer == IntPtr.Zero) return null;
			LayerType emLayerType = (LayerType)EM_L_GetType(hLayer);
			switch (emLayerType)
			{
				case LayerType.Vector:
					return new VectorLayer(hLayer);
				case LayerType.Raster:
					return new RasterLayer(hLayer);
			}
			return null;
		}
		public bool Open(string strFilePath)
		{
			return EM_L_Open(hLayer, strFilePath);
		}
		public bool Save()
		{
			return EM_L_Save(hLayer);
		}
		/// <summary>
		/// The native side fills left, top, right and bottom, which map straight onto the
		/// Rectangle2D constructor that takes the same order.
		/// </summary>
		public Rectangle2D Bounds
		{
			get
			{
				double left = 0, top = 0, right = 0, bottom = 0;
				EM_L_GetBounds(hLayer, out left, out top, out right, out bottom);
				return new Rectangle2D(left, top, right, bottom);
			}
		}
		public CoordSys CoordSys
		{
			// Each read wraps the handle through CoordSys.CreateCoordSys, so every call returns a
			// new CoordSys object.
			get
			{
				IntPtr pCoordSys = EM_L_GetCoordSys(hLayer);
				if(pCoordSys == IntPtr.Zero) return null;
				return CoordSys.CreateCoordSys(pCoordSys);
			}
			set
			{
				// A null value throws NullReferenceException here, before the native call is made.
				EM_L_SetCoordSys(hLayer, value.hCoordSys);
			}
		}
		public bool IsVisible
		{
			get
			{
				return EM_L_IsVisible(hLayer);
			}
			set
			{
				EM_L_SetVisible(hLayer, value);
			}
		}
		public string Name
		{
			get
			{
				// The native call writes the name into a builder of capacity 256, and a new
				// builder is allocated on every read.
				StringBuilder strBuilder = new StringBuilder(256);
				EM_L_GetName(hLayer, strBuilder);
				return strBuilder.ToString();
			}
		}
		public string Path
		{
			get
			{
				// The path is read with the same 256-capacity buffer pattern as Name.
				StringBuilder strBuilder = new StringBuilder(256);
				EM_L_GetPath(hLayer, strBuilder);
				return strBuilder.ToString();
			}
		}
		public string ProviderName
		{
			get
			{
				StringBuilder strBuilder = new StringBuilder(256);
				EM_L_GetProviderName(hLayer, strBuilder);
				return strBuilder.ToString();
			}
		}
		public LayerType Type
		{
			get
			{
				return (LayerType)EM_L_GetType(hLayer);
			}
		}
		public double VisibleScaleMax
		{
			get
			{
				double dScale = 0;
				EM_L_GetVisibleScaleMax(hLayer, out dScale);
				return dScale;
			}
			set
			{
				// The value is passed by ref, so the native side receives the address of the
				// setter's own copy, and nothing it writes there reaches the caller.
				EM_L_SetVisibleScaleMax(hLayer, ref value);
			}
		}
		public double VisibleScaleMin
		{
			get
			{
				double dScale = 0;
				EM_L_GetVisibleScaleMin(hLayer, out dScale);
				return dScale;
			}
			set
			{
				EM_L_SetVisibleScaleMin(hLayer, ref value);
			}
		}
		public bool CopyTo(string strFilePath)
		{
			return EM_L_CopyTo(hLayer, strFilePath);
		}
		internal System.IntPtr hLayer;
	}
}
