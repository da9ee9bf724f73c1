/*
 * Exposes a native EMap map document through a handle that internal code supplies. Layers can be
 * added, created, looked up, reordered and removed by index or by name, and view state such as
 * bounds, center and scale can be read or written. Every member passes the stored hMap to one
 * native function. Coordinate outputs are turned into Rectangle2D or Point2D values, and returned
 * handles are wrapped as Layer, Selection, TrackingLayer or CoordSys objects. The class has
 * neither a creating constructor nor a finalizer, so it does not create or release the native map
 * itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 地图类，表示一个EMAP地图文档.
	/// </summary>
	public class Map
	{
		#region 内部属性

		/// <summary>
		/// 地图的非托管指针.
		/// </summary>
		internal IntPtr	hMap = new IntPtr(0);

		#endregion
		
		#region 构造函数

		/// <summary>
		/// Only internal code can build a Map. It hands over an existing native handle, which is
		/// stored as is.
		/// </summary>
		internal Map(IntPtr hMap)
		{
			this.hMap	=	hMap;
		}
		
		#endregion

		#region Win32 API

		[DllImport("EMap.dll", EntryPoint = "EM_M_GetName")]
		private static extern void	EM_M_GetName(IntPtr hMap, StringBuilder strName);

		[DllImport("EMap.dll", EntryPoint = "EM_M_SetName")]
		private static extern void	EM_M_SetName(IntPtr hMap, string strName);

		[DllImport("EMap.dll", EntryPoint = "EM_M_AddLayer")]
		private static extern bool	EM_M_AddLayer(IntPtr hMap, IntPtr hLayer);

		[DllImport("EMap.dll", EntryPoint = "EM_M_AddLayerPath")]
		private static extern IntPtr EM_M_AddLayerPath(IntPtr hMap, string strPath);

		[DllImport("EMap.dll", EntryPoint = "EM_M_Close")]
		private static extern bool	EM_M_Close(IntPtr hMap);

		[DllImport("EMap.dll", EntryPoint = "EM_M_ComputeBounds")]
		private static extern void	EM_M_ComputeBounds(IntPtr hMap, out double left, 
			out double top, out double right, out double bottom);

		[DllImport("EMap.dll", EntryPoint = "EM_M_CreateLayer")]
		private static extern IntPtr EM_M_CreateLayer(IntPtr hMap, int nGeometryType, string strPath);

		[DllImport("EMap.dll", EntryPoint = "EM_M_GetBounds")]
		private static extern void	EM_M_GetBounds(IntPtr hMap, out double left, 
			out double top, out double right, out double bottom);

		[DllImport("EMap.dll", EntryPoint = "EM_M_GetCenter")]
		private static extern void	EM_M_GetCenter(IntPtr hMap, out double x, out double y);

		[DllImport("EMap.dll", EntryPoint = "EM_M_GetLayer")]
		private static extern IntPtr EM_M_GetLayer(IntPtr hMap, string strName);

		[DllImport("EMap.dll", EntryPoint = "EM_M_GetLayerAt")]
		private static extern IntPtr EM_M_GetLayerAt(IntPtr hMap, int nIndex);

		[DllImport("EMap.dll", EntryPoint = "EM_M_GetLayerCount")]
		private static extern int	EM_M_GetLayerCount(IntPtr hMap);

		[DllImport("EMap.dll", EntryPoint = "EM_M_GetLayerIndexbyName")]
		private static extern int	EM_M_GetLayerIndexbyName(IntPtr hMap, string strName);

		[DllImport("EMap.dll", EntryPoint = "EM_M_GetScale")]
		private static extern void	EM_M_GetScale(IntPtr hMap, out double dScale);

		[DllImport("EMap.dll", EntryPoint = "EM_M_GetSelection")]
		private static extern IntPtr EM_M_GetSelection(IntPtr hMap);

		[DllImport("EMap.dll", EntryPoint = "EM_M_GetTrackingLayer")]
		private static extern IntPtr EM_M_GetTrackingLayer(IntPtr hMap);

		[DllImport("EMap.dll", EntryPoint = "EM_M_IsEmpty")]
		private static extern bool	EM_M_IsEmpty(IntPtr hMap);

		[DllImport("EMap.dll", EntryPoint = "EM_M_MoveBottom")]
		private static extern bool	EM_M_MoveBottom(IntPtr hMap, int nIndex);

		[DllImport("EMap.dll", EntryPoint = "EM_M_MoveDown")]
		private static extern bool	EM_M_MoveDown(IntPtr hMap, int nIndex);

		[DllImport("EMap.dll", EntryPoint = "EM_M_MoveTo")]
		private static extern bool	EM_M_MoveTo(IntPtr hMap, int nIndexFrom, int nIndexTo);

		[DllImport("EMap.dll", EntryPoint = "EM_M_MoveTop")]
		private static extern bool	EM_M_MoveTop(IntPtr hMap, int nIndex);

		[DllImport("EMap.dll", EntryPoint = "EM_M_MoveUp")]
		private static extern bool	EM_M_MoveUp(IntPtr hMap, int nIndex);

		[DllImport("EMap.dll", EntryPoint = "EM_M_Remove")]
		private static extern bool	EM_M_Remove(IntPtr hMap, string strName);

		[DllImport("EMap.dll", EntryPoint = "EM_M_RemoveAllLayer")]
		private static extern void	EM_M_RemoveAllLayer(IntPtr hMap);

		[DllImport("EMap.dll", EntryPoint = "EM_M_RemoveAt")]
		private static extern bool	EM_M_RemoveAt(IntPtr hMap, int nIndex);

		[DllImport("EMap.dll", EntryPoint = "EM_M_SetCenter")]
		private static extern void	EM_M_SetCenter(IntPtr hMap, ref double x, ref double y);

		[DllImport("EMap.dll", EntryPoint = "EM_M_SetScale")]
		private static extern void	EM_M_SetScale(IntPtr hMap, ref double dScale);

		[DllImport("EMap.dll", EntryPoint = "EM_M_GetCoordSys")]
		private static extern IntPtr	EM_M_GetCoordSys(IntPtr hMap);
		
		#endregion

		#region 成员方法

		/// <summary>
		/// 将图层添加到地图的顶层.
		/// </summary>
		/// <param name="layer">要添加的图层.</param>
		/// <returns>指示是否添加成功.</returns>
		public bool	AddLayer(Layer layer)
		{
			// The layer's handle is read before the call, so passing a null layer throws
			// NullReferenceException.
			return	(EM_M_AddLayer(this.hMap, layer.hLayer));
		}
		
		/// <summary>
		/// 打开一个图层并添加至当前地图文档的顶部.
		/// </summary>
		/// <param name="strPath">图层的路径.</param>
		/// <returns>新添加的图层，如果失败，返回NULL.</returns>
		public Layer AddLayer(string strPath)
		{
			// The native call returns a handle for the opened layer, and Layer.CreateLayer wraps
			// it with no zero check here; a failed open therefore depends on how CreateLayer
			// treats a zero handle.
			return	Layer.CreateLayer(EM_M_AddLayerPath(this.hMap,	strPath));
		}
		
		/// <summary>
		/// 关闭当前地图对象.
		/// </summary>
		/// <returns>指示是否关闭成功.</returns>
		public	bool	Close()
		{
			return	EM_M_Close(this.hMap);
		}
		
		/// <summary>
		/// 计算地图包含所有要素的矩形范围.
		/// </summary>
		/// <returns>向量型数据集范围几何对象.</returns>
		public	Rectangle2D	ComputeBounds()
		{
			// The native function fills all four values through out parameters, and they are
			// packed into the rectangle in left, top, right, bottom order.
			double	left = 0, top = 0, right = 0, bottom = 0;
			EM_M_ComputeBounds(this.hMap, out left, out top, out right, out bottom);
			return	(new Rectangle2D(left, top, right, bottom));
		}
		
		/// <summary>
		/// 创建一个新的图层文件.
		/// </summary>
		/// <param name="nGeometryType">几何对象类型.</param>
		/// <param name="strPath">图层路径.</param>
		/// <returns>图层.</returns>
		public	Layer	CreateLayer(GeometryType nGeometryType, string strPath)
		{
			// The GeometryType enum is passed as its integer value, and the returned handle goes
			// to Layer.CreateLayer just as in AddLayer(string).
			return	Layer.CreateLayer(EM_M_CreateLayer(this.hMap, (int)nGeometryType, strPath));
		}
		
		#endregion

		#region 成员属性

		/// <summary>
		/// 获取或设置地图名称.
		/// </summary>
		public string	Name
		{
			get
			{
				// The native side writes the name into a buffer created with a capacity of 256
				// characters.
				StringBuilder strName = new StringBuilder(256);
				EM_M_GetName(this.hMap,	strName);
				return	(strName.ToString());
			}
			set
			{
				EM_M_SetName(this.hMap,	value);
			}
		}

		/// <summary>
		/// 获取地图范围几何对象.
		/// </summary>
		public	Rectangle2D	Bounds
		{
			get
			{
				double	left = 0, top = 0, right = 0, bottom = 0;
				// Bounds is built the same way as ComputeBounds but comes from EM_M_GetBounds, a
				// separate native function.
				EM_M_GetBounds(this.hMap, out left, out top, out right, out bottom);
				return	(new Rectangle2D(left, top, right, bottom));
			}
		}
		
		/// <summary>
		/// 获取或设置地图中心点.
		/// </summary>
		public	 Point2D	Center
		{
			get
			{
				double	x = 0, y = 0;
				EM_M_GetCenter(this.hMap, out x, out y);
				return	new Point2D(x, y);
			}
			set
			{
				// A struct property cannot be passed by ref, so X and Y are first copied into
				// locals; any native write through ref changes only these locals.
				double	x = value.X, y = value.Y;
				EM_M_SetCenter(this.hMap, ref x, ref y);	
			}
		}
		
		/// <summary>
		/// 获取一个值，该值指示地图是否包含了图层.
		/// </summary>
		public	bool	IsEmpty
		{
			get
			{
				return	(EM_M_IsEmpty(this.hMap));
			}
		}
		
		/// <summary>
		/// 获取地图里所包含的图层数量.
		/// </summary>
		public	int	LayerCount
		{
			get
			{
				return	(EM_M_GetLayerCount(this.hMap));
			}
		}
		
		/// <summary>
		/// 获取地图里所包含的图层名称.
		/// </summary>
		public	string[]	LayerNames
		{
			get
			{
				// LayerCount is read once, and that value sizes the array and bounds the loop, so
				// every index from 0 to count − 1 is fetched through GetLayer(int).
				int	nLayerCount	=	this.LayerCount;
				string[] layerNames	=	new string[nLayerCount];
                for (int i  =  0; i<nLayerCount;i++)
                {
                    Layer	layer =	this.GetLayer(i);
                    // A null layer leaves its slot null. For example, with three layers where
                    // index 1 yields null, the result is {name0, null, name2}.
                    if (layer != null)
                    {
                        layerNames[i] = layer.Name;
                    }
                }
				return	(layerNames);
			}
		}
		
		/// <summary>
		/// 获取或设置地图的比例尺.
		/// </summary>
		public	double	Scale
		{
			get
			{
				double	dScale	=	0;
				EM_M_GetScale(this.hMap,	out dScale);
				return	(dScale);
			}
			set
			{
				// value is a method parameter, so it can be passed by ref directly without a local
				// copy.
				EM_M_SetScale(this.hMap,	ref value);
			}
		}
		
		/// <summary>
		/// 获取地图的选择集.
		/// </summary>
		public	Selection	Selection
		{
			get
			{
				// Each read wraps whatever handle the native side returns in a new Selection; a
				// zero handle is not checked.
				return	(new Selection(EM_M_GetSelection(this.hMap)));
			}
		}
		
		/// <summary>
		/// 获取地图的跟踪图层.
		/// </summary>
		public	TrackingLayer	TrackingLayer
		{
			get
			{
				// As with Selection, each read builds a new wrapper and does not check the handle
				// for zero.
				return	new TrackingLayer(EM_M_GetTrackingLayer(this.hMap));
			}
		}

		/// <summary>
		/// 获取地图的坐标系.
		/// </summary>
		public	CoordSys	CoordSys
		{
			get
			{
				IntPtr	hCoordSys	=	EM_M_GetCoordSys(this.hMap);
				// A zero handle means the map has no coordinate system, and null is returned
				// instead of a wrapper.
				if (hCoordSys == IntPtr.Zero)
				{
					return	(null);
				}
				return (CoordSys.CreateCoordSys(hCoordSys));
			}
		}
		
		#endregion

		#region 数据集相关

		/// <summary>
		/// 通过索引获取地图里的图层.
		/// </summary>
		/// <param name="nIndex">图层的索引.</param>
		/// <returns>索引为nIndex的图层，没有发现则返回NULL.</returns>
		public Layer GetLayer(int nIndex)
		{
			// Both GetLayer overloads leave the missing-layer case to Layer.CreateLayer, which
			// receives the raw native handle.
			return	(Layer.CreateLayer(EM_M_GetLayerAt(this.hMap, nIndex)));
		}

		/// <summary>
		/// 通过图层名称获取地图里的图层.
		/// </summary>
		/// <param name="strName">图层的名称.</param>
		/// <returns>名为strName的图层，没有发现则返回NULL.</returns>
		public Layer GetLayer(string strName)
		{
			return	(Layer.CreateLayer(EM_M_GetLayer(this.hMap, strName)));
		}
		
		/// <summary>
		/// 通过图层名获取图层在地图中的索引值.
		/// </summary>
		/// <param name="strName">图层名.</param>
		/// <returns>图层索引值,可能值为:-1.</returns>
		public	int	GetLayerIndexbyName(string strName)
		{
			// The returned index is the one used by GetLayer(int), the Move methods and RemoveAt.
			return	(EM_M_GetLayerIndexbyName(this.hMap, strName));
		}

		/// <summary>
		/// 将索引nIndex处的图层移动至底部.
		/// </summary>
		/// <param name="nIndex">被移动的图层的索引.</param>
		/// <returns>指示是否移动成功.</returns>
		public	bool		MoveBottom(int nIndex)
		{
			// The index is passed unchecked; range handling and the success flag come from the
			// native side.
			return	(EM_M_MoveBottom(this.hMap, nIndex));
		}

		/// <summary>
		/// 将索引nIndex处的图层下移一层.
		/// </summary>
		/// <param name="nIndex">被移动的图层的索引.</param>
		/// <returns>指示是否移动成功.</returns>
		public	bool		MoveDown(int nIndex)
		{
			return	(EM_M_MoveDown(this.hMap, nIndex));
		}

		/// <summary>
		/// 将索引nIndexFrom处的图层移动至nIndexTo处，nIndexTo处原有的图层向nIndexFrom处移动一层.
		/// </summary>
		/// <param name="nIndexFrom">被移动的图层的索引.</param>
		/// <param name="nIndexTo">被移动的图层的最终索引.</param>
		/// <returns>指示是否移动成功.</returns>
		public	bool	MoveTo(int nIndexFrom, int nIndexTo)
		{
			// Both indexes go to native code unchanged, and the result reports whether the move
			// happened.
			return	(EM_M_MoveTo(this.hMap, nIndexFrom, nIndexTo));
		}
		
		/// <summary>
		/// 将索引nIndex处的图层移动至顶部.
		/// </summary>
		/// <param name="nIndex">被移动的图层的索引.</param>
		/// <returns>指示是否移动成功.</returns>
		public	bool		MoveTop(int nIndex)
		{
			return	(EM_M_MoveTop(this.hMap, nIndex));
		}

		/// <summary>
		/// 将索引nIndex处的图层上移一层.
		/// </summary>
		/// <param name="nIndex">被移动的图层的索引.</param>
		/// <returns>指示是否移动成功.</returns>
		public	bool		MoveUp(int nIndex)
		{
			return	(EM_M_MoveUp(this.hMap, nIndex));
		}
		
		/// <summary>
		/// 移除指定名称的图层.
		/// </summary>
		/// <param name="strName">要移除的图层的名称.</param>
		/// <returns>指示是否移除成功.</returns>
		public bool Remove(string strName)
		{
			// Removal by name and RemoveAt by index use different native functions, and each
			// returns its own success flag.
			return	(EM_M_Remove(this.hMap, strName));
		}
		
		/// <summary>
		/// 移除所有的图层.
		/// </summary>
		public void	RemoveAllLayer()
		{
			// No result is returned, so a caller can check IsEmpty or LayerCount to see the
			// outcome.
			EM_M_RemoveAllLayer(this.hMap);
		}

		/// <summary>
		/// 移除指定的图层.
		/// </summary>
		/// <param name="nIndex">要移除的图层的索引.</param>
		/// <returns>指示是否移除成功.</returns>
		public bool RemoveAt(int nIndex)
		{
			return	(EM_M_RemoveAt(this.hMap, nIndex));
		}

		#endregion
	}
}
