/*
 * Wraps a native coordinate-system handle from EMap.dll. Its type, unit and distance unit are
 * exposed as properties that read or write the native object on every access. Instances come from
 * the public constructor, which creates a fresh native instance, or from CreateCoordSys, which
 * picks a subclass from the native type code. The finalizer destroys whatever handle the object
 * holds.
 */
using System;
using System.Runtime.InteropServices;
namespace JalvoVik.Objects
{
	public class CoordSys
	{
		#region 接口声明
		[DllImport("EMap.dll")]
		private static extern IntPtr EM_CS_CreateInstance();

		[DllImport("EMap.dll")]
		private static extern void EM_CS_DestroyInstance(IntPtr hCoordSys);

		[DllImport("EMap.dll")]
		private static extern int EM_CS_GetDistUnit(IntPtr hCoordSys);

		[DllImport("EMap.dll")]
		private static extern int EM_CS_GetType(IntPtr hCoordSys);

		[DllImport("EMap.dll")]
		private static extern int EM_CS_GetUnit(IntPtr hCoordSys);

		[DllImport("EMap.dll")]
		private static extern void EM_CS_SetDistUnit(IntPtr hCoordSys, int nDistUnit);

		[DllImport("EMap.dll")]
		private static extern void EM_CS_SetUnit(IntPtr hCoordSys, int nUnit);

		[DllImport("EMap.dll")]
		private static extern bool EM_CS_Equals(IntPtr hCoordSys ,IntPtr hCoordSys2);

		#endregion
		
		internal CoordSys(IntPtr hCoordSys)
		{
			this.hCoordSys = hCoordSys;
		}
		public CoordSys()
		{
			hCoordSys = EM_CS_CreateInstance();
		}
		/// <summary>
		/// Returns null for a zero handle or for a type code outside the three listed kinds.
		/// Otherwise the matching wrapper takes the handle, and that wrapper's finalizer will later
		/// pass it to EM_CS_DestroyInstance.
		/// </summary>
		internal static CoordSys CreateCoordSys(IntPtr hCoordSys)
		{
			if(hCoordSys == IntPtr.Zero) return null;

			CoordSysType emCoordSysType = (CoordSysType)EM_CS_GetType(hCoordSys);
			switch (emCoordSysType)
			{
				case CoordSysType.CST_NONEARTH:
					return new CoordSys(hCoordSys);
				case CoordSysType.CST_EARTH_LONGITUDE_LATITUDE:
					return new GeoCoordSys(hCoordSys);
				case CoordSysType.CST_EARTH_PROJECTION:
					return new PrjCoordSys(hCoordSys);
			}
			return null;
		}
		
		
		~CoordSys()
		{
			if (IntPtr.Zero != hCoordSys)
			{
				EM_CS_DestroyInstance(hCoordSys);
				hCoordSys = System.IntPtr.Zero;
			}
		}
		public Unit DistUnit
		{
			get
			{
				return (Unit)EM_CS_GetDistUnit(hCoordSys);
			}
			set
			{
				EM_CS_SetDistUnit(hCoordSys, (int)value);
			}
		}
		public CoordSysType Type
		{
			get
			{
				return (CoordSysType)EM_CS_GetType(hCoordSys);
			}
		}
		public Unit Unit
		{
			get
			{
				return  (Unit)EM_CS_GetUnit(hCoordSys);
			}
			set
			{
				EM_CS_SetUnit(hCoordSys, (int)value);
			}
		}
		public bool SaveAsPrj(string strPath)
		{
			return CoordSysFactory.CoordSysToPrj(this, strPath);
		}
		public override bool Equals(object obj)
		{
			if (obj == null)	return false;
			// Runtime types are compared first, so a GeoCoordSys never equals a PrjCoordSys or a
			// plain CoordSys, even if the native objects would compare equal.
			if (GetType() != obj.GetType())	return false;
			CoordSys v = (CoordSys)obj;
			return EM_CS_Equals(hCoordSys, v.hCoordSys);
		}
		public override int GetHashCode()
		{
			// Multiplies the three enum codes; for example, codes 2, 3 and 1 give 6. All three
			// values are read from the native object on each call, so the hash follows later Unit
			// or DistUnit changes.
			return (int)DistUnit * (int)Type * (int)Unit;
		}
		internal System.IntPtr hCoordSys;
	}
}
