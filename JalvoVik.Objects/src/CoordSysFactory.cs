/*
 * Builds coordinate system wrappers from native handles made by EMap.dll, from a .prj file, an
 * OpenGIS string or a predefined ID, and saves a coordinate system back to a .prj file. Each
 * create method calls one native factory function and returns null when it yields a zero handle.
 * Otherwise the .prj path wraps the handle through CoordSys.CreateCoordSys, while the ID and
 * string paths call the GeoCoordSys or PrjCoordSys constructor directly.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 坐标系工厂，用以构建新的坐标系对象.
	/// </summary>
	public class CoordSysFactory
	{
		#region Win32 API

		[DllImport("EMap.dll", EntryPoint = "EM_CF_CreateCoordSysFromPrj")]
		private static extern IntPtr EM_CF_CreateCoordSysFromPrj(string strPath);

		[DllImport("EMap.dll", EntryPoint = "EM_CF_CreateGeoCoordSys")]
		private static extern IntPtr EM_CF_CreateGeoCoordSys(string strGEOGCS);
		
		[DllImport("EMap.dll", EntryPoint = "EM_CF_CreateGeoCoordSysByID")]
		private static extern IntPtr EM_CF_CreateGeoCoordSysByID(int id);
		
		[DllImport("EMap.dll", EntryPoint = "EM_CF_CreatePrjCoordSys")]
		private static extern IntPtr EM_CF_CreatePrjCoordSys(string strPROJCS);
		
		[DllImport("EMap.dll", EntryPoint = "EM_CF_CreatePrjCoordSysByID")]
		private static extern IntPtr EM_CF_CreatePrjCoordSysByID(int id);

		[DllImport("EMap.dll", EntryPoint = "EM_CF_CoordSysToPrj")]
		private static extern bool EM_CF_CoordSysToPrj(IntPtr hCoordSys, string strPath);
				
		#endregion
		
		#region 成员方法

		/// <summary>
		/// 从 .prj 文件创建坐标系
		/// </summary>
		/// <param name="strPath">.prj 的文件路径.</param>
		/// <returns>坐标系对象</returns>
		public static CoordSys	CreateCoordSysFromPrj(string strPath) 
		{
			// The handle goes to CoordSys.CreateCoordSys rather than to a fixed subclass
			// constructor, matching this method's base CoordSys return type.
			IntPtr	hCoordSys	=	EM_CF_CreateCoordSysFromPrj(strPath);
			if (hCoordSys == IntPtr.Zero)
			{
				return	(null);
			}
			return	(CoordSys.CreateCoordSys(hCoordSys));
		}

		/// <summary>
		/// 创建地理坐标系
		/// </summary>
		/// <param name="id">EMap预定义的地理坐标系类型，如WGS84等</param>
		/// <returns>地理坐标系对象</returns>
		public static GeoCoordSys CreateGeoCoordSys(GeoCoordSysID id)
		{
			// The enum is cast to its integer value, so the native side receives the number behind
			// the GeoCoordSysID member; no check here limits it to defined members.
			IntPtr	hCoordSys	=	EM_CF_CreateGeoCoordSysByID((int)id);
			if (hCoordSys == IntPtr.Zero)
			{
				return	(null);
			}
			return new GeoCoordSys(hCoordSys);
		}
		
		/// <summary>
		/// 从 OpenGIS 坐标字符串创建地理坐标系
		/// </summary>
		/// <param name="strGEOGCS">符合 OpenGIS 坐标字符串规范的 OpenGIS 坐标字符串</param>
		/// <returns>地理坐标系对象</returns>
		public static GeoCoordSys CreateGeoCoordSys(string strGEOGCS) 
		{
			IntPtr	hCoordSys	=	EM_CF_CreateGeoCoordSys(strGEOGCS);
			if (hCoordSys == IntPtr.Zero)
			{
				return	(null);
			}
			return	new GeoCoordSys(hCoordSys);
		}
		
		/// <summary>
		/// 创建投影坐标系
		/// </summary>
		/// <param name="id">EMap预定义的投影坐标系类型，如北京54三度带等</param>
		/// <returns>投影坐标系对象</returns>
		public static PrjCoordSys CreatePrjCoordSys(PrjCoordSysID id)
		{
			// As with the geographic overload, the PrjCoordSysID is passed as a plain integer, and
			// a zero handle becomes null.
			IntPtr	hCoordSys	=	EM_CF_CreatePrjCoordSysByID((int)id);
			if (hCoordSys == IntPtr.Zero)
			{
				return	(null);
			}
			return new PrjCoordSys(hCoordSys);
		}
		
		/// <summary>
		/// 从 OpenGIS 坐标字符串创建投影坐标系
		/// </summary>
		/// <param name="strPROJCS">符合 OpenGIS 坐标字符串规范的 OpenGIS 坐标字符串</param>
		/// <returns>投影坐标系对象</returns>
		public static PrjCoordSys CreatePrjCoordSys(string strPROJCS) 
		{
			IntPtr	hCoordSys	=	EM_CF_CreatePrjCoordSys(strPROJCS);
			if (hCoordSys == IntPtr.Zero)
			{
				return	(null);
			}
			return	new PrjCoordSys(hCoordSys);
		}

		/// <summary>
		/// 将坐标系保存为 .prj 文件
		/// </summary>
		/// <param name="strPath">要保存文件的路径.</param>
		/// <param name="coordSys">要保存的坐标系</param>
		/// <returns>布尔值，是否成功.</returns>
		public static bool CoordSysToPrj(CoordSys coordSys, string strPath)
		{
			// A null coordinate system returns false before any native call, because reading
			// hCoordSys from a null reference would throw NullReferenceException.
			if (coordSys == null)
			{
				return false;
			}
			// The success flag comes directly from the native save of the wrapped handle to
			// strPath.
			return EM_CF_CoordSysToPrj(coordSys.hCoordSys,strPath);
		}
		#endregion
	}
}
