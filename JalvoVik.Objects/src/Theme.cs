/*
 * Abstract base for thematic styling wrappers that hold a native theme handle. CreateTheme picks
 * ThemeUnique, ThemeRange or ThemeLabel from the native type code, and subclasses add their own
 * native calls on hTheme.
 */
using System;
using System.Runtime.InteropServices;
namespace JalvoVik.Objects
{
	public abstract class Theme
	{
		#region 接口声明
		[DllImport("EMap.dll")]
		private static extern IntPtr EM_T_GetLayer(IntPtr hTheme);

		[DllImport("EMap.dll")]
		private static extern int EM_T_GetType(IntPtr hTheme);

		[DllImport("EMap.dll")]
		private static extern bool EM_T_IsValid(IntPtr hTheme);
		#endregion
		
		internal Theme(IntPtr hTheme)
		{
			this.hTheme = hTheme;
		}
		/// <summary>
		/// A zero handle or an unlisted type code returns null. The label case reaches the same
		/// result through pTheme and break.
		/// </summary>
		internal static Theme CreateTheme(IntPtr hTheme)
		{
			if(hTheme == IntPtr.Zero) return null;

			ThemeType emThemeType = (ThemeType)EM_T_GetType(hTheme);
			Theme pTheme = null;
			switch (emThemeType)
			{
				case ThemeType.ttUnique:
					return new ThemeUnique(hTheme);
				case ThemeType.ttRange:
					return new ThemeRange(hTheme);
				case ThemeType.ttLabel:
					pTheme = new ThemeLabel(hTheme);
					break;
			}
			return pTheme;
		}

		public bool IsValid
		{
			get
			{
				return EM_T_IsValid(hTheme);
			}
		}
		public Layer Layer
		{
			get
			{
				// Each read builds a new Layer wrapper through Layer.CreateLayer.
				IntPtr hLayer = EM_T_GetLayer(hTheme);
				if(hLayer == IntPtr.Zero) return null;
				return Layer.CreateLayer(hLayer);
			}
		}
		public ThemeType Type
		{
			get
			{
				return (ThemeType)EM_T_GetType(hTheme);
			}
		}

		internal System.IntPtr hTheme;
	}
}
