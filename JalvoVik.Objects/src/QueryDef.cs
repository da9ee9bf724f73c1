/*
 * Holds the conditions of a feature query in a native EMap object: spatial bounds, filter,
 * grouping, sort order, an ID list, field and geometry flags, result type, a search geometry and a
 * distance. Each property getter or setter passes hQueryDef to one native function. Strings are
 * read into 256-character buffers, and coordinates are copied to locals so they can be passed by
 * ref or out. The public constructor creates the native object and the internal one adopts an
 * existing handle; in either case the finalizer destroys any non-zero handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace JalvoVik.Objects
{
	/// <summary>
	/// QueryDef是从数据集接口获取要素对象的查询条件.
	/// </summary>
	public class QueryDef
	{
		#region 内部属性

		/// <summary>
		/// 非托管查询参数指针.
		/// </summary>
		internal IntPtr	hQueryDef = new IntPtr();
		
		#endregion
		
		#region Win32 API

		[DllImport("EMap.dll", EntryPoint = "EM_QD_CreateInstance")]
		private static extern IntPtr EM_QD_CreateInstance();

		[DllImport("EMap.dll", EntryPoint = "EM_QD_DestroyInstance")]
		private static extern void	EM_QD_DestroyInstance(IntPtr hQueryDef);

		[DllImport("EMap.dll", EntryPoint = "EM_QD_GetBounds")]
		private static extern void	EM_QD_GetBounds(IntPtr hQueryDef, out double left, 
			out double top, out double right, out double bottom);
		
		[DllImport("EMap.dll", EntryPoint = "EM_QD_GetFilter")]
		private static extern void	EM_QD_GetFilter(IntPtr hQueryDef, StringBuilder strFilter);
		
		[DllImport("EMap.dll", EntryPoint = "EM_QD_GetGroup")]
		private static extern void	EM_QD_GetGroup(IntPtr hQueryDef, StringBuilder strGroup);
		
		[DllImport("EMap.dll", EntryPoint = "EM_QD_GetIDCount")]
		private static extern int	EM_QD_GetIDCount(IntPtr hQueryDef);

		[DllImport("EMap.dll", EntryPoint = "EM_QD_GetIDs")]
		private static extern void	EM_QD_GetIDs(IntPtr hQueryDef, int[] pIDs);

		[DllImport("EMap.dll", EntryPoint = "EM_QD_GetSort")]
		private static extern void	EM_QD_GetSort(IntPtr hQueryDef, StringBuilder strpSort);

		[DllImport("EMap.dll", EntryPoint = "EM_QD_GetType")]
		private static extern int	EM_QD_GetType(IntPtr hQueryDef);

		[DllImport("EMap.dll", EntryPoint = "EM_QD_IsAllFields")]
		private static extern bool	EM_QD_IsAllFields(IntPtr hQueryDef);
		
		[DllImport("EMap.dll", EntryPoint = "EM_QD_IsHasGeometry")]
		private static extern bool	EM_QD_IsHasGeometry(IntPtr hQueryDef);
		
		[DllImport("EMap.dll", EntryPoint = "EM_QD_SetAllFields")]
		private static extern void	EM_QD_SetAllFields(IntPtr hQueryDef, bool bAllFields);
		
		[DllImport("EMap.dll", EntryPoint = "EM_QD_SetBounds")]
		private static extern void	EM_QD_SetBounds(IntPtr hQueryDef, ref double left, 
			ref double top, ref double right, ref double bottom);
		
		[DllImport("EMap.dll", EntryPoint = "EM_QD_SetFilter")]
		private static extern void	EM_QD_SetFilter(IntPtr hQueryDef, string strFilter);
		
		[DllImport("EMap.dll", EntryPoint = "EM_QD_SetGroup")]
		private static extern void	EM_QD_SetGroup(IntPtr hQueryDef, string strGroup);
		
		[DllImport("EMap.dll", EntryPoint = "EM_QD_SetHasGeometry")]
		private static extern void	EM_QD_SetHasGeometry(IntPtr hQueryDef, bool bHasGeometry);

		[DllImport("EMap.dll", EntryPoint = "EM_QD_SetIDs")]
		private static extern void	EM_QD_SetIDs(IntPtr hQueryDef, int[] pIDs, int nIDCount);

		[DllImport("EMap.dll", EntryPoint = "EM_QD_SetSort")]
		private static extern void	EM_QD_SetSort(IntPtr hQueryDef, string strSort);

		[DllImport("EMap.dll", EntryPoint = "EM_QD_SetType")]
		private static extern void	EM_QD_SetType(IntPtr hQueryDef, int nType);

		[DllImport("EMap.dll", EntryPoint = "EM_QD_SetGeometry")]
		private static extern void	EM_QD_SetGeometry(IntPtr hFeature, IntPtr	hGeometry);

		[DllImport("EMap.dll", EntryPoint = "EM_QD_GetGeometry")]
		private static extern IntPtr EM_QD_GetGeometry(IntPtr hFeature);

		[DllImport("EMap.dll", EntryPoint = "EM_QD_SetDistance")]
		private static extern void	EM_QD_SetDistance(IntPtr hFeature, ref double dDistance);

		[DllImport("EMap.dll", EntryPoint = "EM_QD_GetDistance")]
		private static extern void	EM_QD_GetDistance(IntPtr hFeature, out double dDistance);
		
		#endregion
		
		#region 构造函数

		/// <summary>
		/// 构造函数.
		/// </summary>
		public QueryDef()
		{
			// The native query object is created here, and its handle is what every property works
			// on.
			this.hQueryDef = EM_QD_CreateInstance();
		}
		
		internal QueryDef(IntPtr hQueryDef)
		{
			// The given handle becomes this object's own, so the finalizer will destroy it if it
			// is non-zero.
			this.hQueryDef	= hQueryDef;
		}
		
		#endregion

		#region 析构函数

		~QueryDef()
		{
			// A zero handle is skipped, and the field is cleared after destruction so the handle
			// cannot be destroyed twice.
			if (this.hQueryDef != IntPtr.Zero)
			{
				EM_QD_DestroyInstance(this.hQueryDef);
				this.hQueryDef = IntPtr.Zero;
			}
		}
		
		#endregion

		#region 成员属性

		/// <summary>
		/// 获取或设置查询参数的范围.
		/// </summary>
		public Rectangle2D	Bounds
		{
			get
			{
				double	left = 0, top = 0, right = 0, bottom = 0;
				EM_QD_GetBounds(this.hQueryDef, out left, out top, out right, out bottom);
				return	(new Rectangle2D(left, top, right, bottom));
			}
			set
			{
				// Rectangle2D properties cannot be passed by ref, so the four edges are copied to
				// locals first.
				double	left = value.Left, top = value.Top, right = value.Right, bottom = value.Bottom;
				EM_QD_SetBounds(this.hQueryDef, ref left, ref top, ref right, ref bottom);
			}
		}
		
		/// <summary>
		/// 获取或设置查询参数的条件.
		/// </summary>
		public string			Filter
		{
			get
			{
				// The native filter text is written into a buffer with a capacity of 256
				// characters; Group and Sort use the same pattern.
				StringBuilder pFilter	=	new StringBuilder(256);
				EM_QD_GetFilter(this.hQueryDef,	pFilter);
				return	(pFilter.ToString());
			}
			set
			{
				EM_QD_SetFilter(this.hQueryDef, value);
			}
		}

		/// <summary>
		/// 获取或设置查询参数的要素分组条件.
		/// </summary>
		public string			Group
		{
			get
			{
				StringBuilder pGroup	=	new StringBuilder(256);
				EM_QD_GetGroup(this.hQueryDef,	pGroup);
				return	(pGroup.ToString());
			}
			set
			{
				EM_QD_SetGroup(this.hQueryDef, value);
			}
		}
		
		/// <summary>
        /// 获取或设置返回的内码.
		/// </summary>
		public int[]			IDs
		{
			get
			{
				// The count must be read first because the native call fills an array that the
				// caller allocates; a count of 0 returns an empty array.
				int	nCount	=	EM_QD_GetIDCount(this.hQueryDef);
				int[]	pIDs	=	new int[nCount];
				EM_QD_GetIDs(this.hQueryDef,	pIDs);
				return	(pIDs);
			}
			set
			{
				// The length is passed separately because the native side receives only the array;
				// a null value throws NullReferenceException when value.Length is evaluated.
				EM_QD_SetIDs(this.hQueryDef, value, value.Length);
			}
		}
		
		/// <summary>
		/// 获取或设置是否返回所有字段.
		/// </summary>
		public bool			IsAllFields
		{
			get
			{
				return	(EM_QD_IsAllFields(this.hQueryDef));
			}
			set
			{
				EM_QD_SetAllFields(this.hQueryDef, value);
			}
		}

		/// <summary>
		/// 获取或设置是否返回几何对象.
		/// </summary>
		public bool			IsHasGeometry
		{
			get
			{
				return	(EM_QD_IsHasGeometry(this.hQueryDef));
			}
			set
			{
				EM_QD_SetHasGeometry(this.hQueryDef, value);
			}
		}

		/// <summary>
		/// 获取或设置查询的要素排序方式.
		/// </summary>
		public string			Sort
		{
			get
			{
				StringBuilder pSort	=	new StringBuilder(256);
				EM_QD_GetSort(this.hQueryDef,	pSort);
				return	(pSort.ToString());
			}
			set
			{
				EM_QD_SetSort(this.hQueryDef, value);
			}
		}
		
		/// <summary>
		/// 获取或设置查询结果集类型.结果集返回位图时的尺寸用Bounds.Width和
		/// Bounds.Height表示.
		/// </summary>
		public QueryType	Type
		{
			get
			{
				// The native integer is cast to QueryType with no range check.
				return	(QueryType)(EM_QD_GetType(this.hQueryDef));
			}
			set
			{
				EM_QD_SetType(this.hQueryDef, (int)value);
			}
		}
	
		#endregion

		#region 成员方法

		/// <summary>
		/// 设置空间查询的几何对象.
		/// </summary>
		/// <param name="geometry">查询的几何对象.</param>
		public void SetGeometry(Geometry geometry)
		{
			// The geometry's handle is read before the call, so a null geometry throws
			// NullReferenceException.
			EM_QD_SetGeometry(this.hQueryDef, geometry.hGeometry);
		}
		
		/// <summary>
		/// 返回空间查询的几何对象.
		/// </summary>
		/// <returns>查询的几何对象.</returns>
		public	Geometry	GetGeometry()
		{
			IntPtr	hGeometry	=	EM_QD_GetGeometry(this.hQueryDef);
			// A zero handle means no search geometry is set; otherwise Geometry.CreateGeometry
			// builds the wrapper.
			if (hGeometry == IntPtr.Zero)
			{
				return	(null);
			}
			else
			{
				return	(Geometry.CreateGeometry(hGeometry));
			}
		}
		
		/// <summary>
		/// 获取或设置空间查询的工具范围的半径
		/// </summary>
		public	double	Distance
		{
			get
			{
				double	dDistance	=	0;
				EM_QD_GetDistance(this.hQueryDef, out dDistance);
				return	(dDistance);
			}
			set
			{
				// value is a parameter, so it goes to the native setter by ref without a local
				// copy.
				EM_QD_SetDistance(this.hQueryDef, ref value);
			}
		}

		#endregion
	}
}
