/*
 * Extends Layer with raster-only queries and pyramid management, each forwarding hLayer to an
 * EM_RL_ call and returning the native result unchanged. Objects are built only through the
 * internal constructor. Layer.CreateLayer calls it when the native type is Raster, so the handle
 * always comes from the native library.
 */
using System;
using System.Runtime.InteropServices;
namespace JalvoVik.Objects
{
	public class RasterLayer : Layer
	{
		#region 接口声明
		[DllImport("EMap.dll")]
		private static extern bool EM_RL_BuildPyramid(IntPtr hRasterLayer);

		[DllImport("EMap.dll")]
		private static extern int EM_RL_GetBlockHeight(IntPtr hRasterLayer);

		[DllImport("EMap.dll")]
		private static extern int EM_RL_GetBlockWidth(IntPtr hRasterLayer);

		[DllImport("EMap.dll")]
		private static extern int EM_RL_GetHeight(IntPtr hRasterLayer);

		[DllImport("EMap.dll")]
		private static extern int EM_RL_GetPixelFormat(IntPtr hRasterLayer);

		[DllImport("EMap.dll")]
		private static extern int EM_RL_GetTierCount(IntPtr hRasterLayer);

		[DllImport("EMap.dll")]
		private static extern int EM_RL_GetWidth(IntPtr hRasterLayer);

		[DllImport("EMap.dll")]
		private static extern bool EM_RL_IsBuildPyramid(IntPtr hRasterLayer);

		[DllImport("EMap.dll")]
		private static extern bool EM_RL_IsScanline(IntPtr hRasterLayer);

		[DllImport("EMap.dll")]
		private static extern bool EM_RL_RemovePyramids(IntPtr hRasterLayer);

		#endregion
		internal RasterLayer(IntPtr hLayer): base(hLayer)
		{
		}
		/// <summary>
		/// Returns the native success flag and changes no managed state. IsBuildPyramid and
		/// TierCount reflect the outcome only through their own native reads.
		/// </summary>
		public bool BuildPyramid()
		{
			return EM_RL_BuildPyramid(this.hLayer);
		}
		public bool RemovePyramids()
		{
			return EM_RL_RemovePyramids(this.hLayer);
		}
		public int BlockHeight
		{
			get
			{
				return EM_RL_GetBlockHeight(hLayer);
			}
		}
		public int BlockWidth
		{
			get
			{
				return EM_RL_GetBlockWidth(hLayer);
			}
		}
		public int Height
		{
			get
			{
				return EM_RL_GetHeight(this.hLayer);
			}
		}
		public bool IsBuildPyramid
		{
			get
			{
				return EM_RL_IsBuildPyramid(this.hLayer);
			}
		}
		public bool IsScanline
		{
			get
			{
				return EM_RL_IsScanline(this.hLayer);
			}
		}
		/// <summary>
		/// The native integer is cast straight to PixelFormat with no range check, so an unknown
		/// code yields an unnamed enum value.
		/// </summary>
		public PixelFormat PixelFormat
		{
			get
			{
				return (PixelFormat)EM_RL_GetPixelFormat(hLayer);
			}
		}
		public int TierCount
		{
			get
			{
				return EM_RL_GetTierCount(hLayer);
			}
		}
		public int Width
		{
			get
			{
				return EM_RL_GetWidth(this.hLayer);
			}
		}
	}
}
