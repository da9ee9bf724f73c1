/*
 * Wraps a native projected coordinate system through EMap.dll on the handle kept in hCoordSys. The
 * system holds a geographic system, a projection type, a name and ten numeric parameters. The
 * public constructor creates a native instance, while the internal one wraps a handle it is given.
 * The finalizer destroys whichever non-zero handle is held. PrjParams crosses the boundary as a
 * ten-double array, so slot order must match between the getter, the setter and the native side.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 投影方式
	/// </summary>
	public enum PrjObjectType
	{
		/// <summary>
		/// These numbers are the codes ProjectionType casts to and from the native int, so
		/// renumbering them changes what the native side receives.
		/// </summary>
		Null				= 0,	// 无投影
		Gauss_kruger		= 1,	// 高斯克吕格
		Mercator			= 2,	// 墨卡托
		Transverse_mercator	= 3,	// 横轴墨卡托
	}

	/// <summary>
	/// PrjCoordSys类表示投影坐标系统: 一个地理坐标系、投影方式及其参数.
	/// </summary>
	public class PrjCoordSys : CoordSys
	{
		#region DllImport
		[DllImport("EMap.dll")]
		private static extern IntPtr EM_PCS_CreateInstance();

		[DllImport("EMap.dll")]
		private static extern void EM_PCS_DestroyInstance(IntPtr hPrjCoordSys);

		[DllImport("EMap.dll")]
		private static extern IntPtr EM_PCS_GetGeoCoordSys(IntPtr hPrjCoordSys);

		[DllImport("EMap.dll")]
		private static extern void EM_PCS_SetGeoCoordSys(IntPtr hPrjCoordSys, IntPtr hGeoCoordSys);

		[DllImport("EMap.dll")]
		private static extern void EM_PCS_GetPROJCS(IntPtr hPrjCoordSys, StringBuilder strPROJCS);

		[DllImport("EMap.dll")]
		private static extern void EM_PCS_SetPROJCS(IntPtr hPrjCoordSys, string strPROJCS);

		[DllImport("EMap.dll")]
		private static extern int EM_PCS_GetProjectionType(IntPtr hPrjCoordSys);

		[DllImport("EMap.dll")]
		private static extern void EM_PCS_SetProjectionType(IntPtr hPrjCoordSys, int nProjectionType);

		[DllImport("EMap.dll")]
		private static extern void EM_PCS_GetPrjParams(IntPtr hPrjCoordSys, double[] dParams);

		[DllImport("EMap.dll")]
		private static extern void EM_PCS_SetPrjParams(IntPtr hPrjCoordSys, double[] dParams);
		#endregion

		/// <summary>
		/// 创建PrjCoordSys实例
		/// </summary>
		public PrjCoordSys() : base(IntPtr.Zero)
		{
			// The base constructor gets a zero handle and the field is filled afterwards, so only
			// this path creates a new native instance.
			hCoordSys = EM_PCS_CreateInstance();
		}

		internal PrjCoordSys(IntPtr hPrjCoordSys) : base(hPrjCoordSys)
		{
		}

		~PrjCoordSys()
		{
			// The zero check and reset keep the destroy call from running on a handle that was
			// never created or has already been cleared.
			if (hCoordSys != IntPtr.Zero)
			{
				EM_PCS_DestroyInstance(hCoordSys);
				hCoordSys = IntPtr.Zero;
			}
		}

		/// <summary>
		/// 获得或设置投影所基于的地理坐标系 (读写的都是副本)
		/// </summary>
		public GeoCoordSys GeoCoordSys
		{
			get
			{
				IntPtr hGeoCoordSys = EM_PCS_GetGeoCoordSys(hCoordSys);
				// A zero handle from the native side becomes null here, so callers must check for
				// it.
				if (hGeoCoordSys == IntPtr.Zero) return null;
				return new GeoCoordSys(hGeoCoordSys);
			}
			set
			{
				// A null value throws here, because its handle is read without a check.
				EM_PCS_SetGeoCoordSys(hCoordSys, value.hCoordSys);
			}
		}

		/// <summary>
		/// 获得或设置PROJCS (投影坐标系名称)
		/// </summary>
		public string PROJCS
		{
			get
			{
				// The native call writes the name into this 256-character buffer, and the string
				// is whatever it leaves there.
				StringBuilder strPROJCS = new StringBuilder(256);
				EM_PCS_GetPROJCS(hCoordSys, strPROJCS);
				return strPROJCS.ToString();
			}
			set
			{
				EM_PCS_SetPROJCS(hCoordSys, value);
			}
		}

		/// <summary>
		/// 获得或设置投影方式
		/// </summary>
		public PrjObjectType ProjectionType
		{
			get
			{
				return (PrjObjectType)EM_PCS_GetProjectionType(hCoordSys);
			}
			set
			{
				EM_PCS_SetProjectionType(hCoordSys, (int)value);
			}
		}

		/// <summary>
		/// 获得或设置投影参数; 本机一侧按PrjParams的字段顺序存放十个值.
		/// </summary>
		public PrjParams PrjParams
		{
			get
			{
				// The slots are numbered 0 to 9 in the order the setter packs them. For example,
				// d[2] is CentralMeridian in both directions.
				double[] d = new double[10];
				EM_PCS_GetPrjParams(hCoordSys, d);
				PrjParams prjParams = new PrjParams();
				prjParams.FalseEasting = d[0];
				prjParams.FalseNorthing = d[1];
				prjParams.CentralMeridian = d[2];
				prjParams.CentralParallel = d[3];
				prjParams.StandardParallel1 = d[4];
				prjParams.StandardParallel2 = d[5];
				prjParams.ScaleFactor = d[6];
				prjParams.Azimuth = d[7];
				prjParams.FirstPointLongitude = d[8];
				prjParams.SecondPointLongitude = d[9];
				return prjParams;
			}
			set
			{
				// The order in this array must mirror the getter's indexes, or parameters would
				// land in the wrong fields.
				EM_PCS_SetPrjParams(hCoordSys, new double[] { value.FalseEasting, value.FalseNorthing, value.CentralMeridian,
					value.CentralParallel, value.StandardParallel1, value.StandardParallel2, value.ScaleFactor, value.Azimuth,
					value.FirstPointLongitude, value.SecondPointLongitude });
			}
		}
	}
}
