/*
 * Wraps a native north-arrow layout element. The public constructor creates a native instance, the
 * internal one adopts an existing handle, and the finalizer destroys a non-zero handle.
 * DirectionType reads and writes the arrow style through that handle as an integer.
 */
using System;
using System.Runtime.InteropServices;

namespace JalvoVik.Objects
{
	/// <summary>
	/// 指北针图元类
	/// </summary>
	public class LayoutDirection : LayoutElement
	{
		#region Win32 API

		[DllImport("EMap.dll", EntryPoint = "EM_LD_CreateInstance")]
		private static extern IntPtr EM_LD_CreateInstance();

		[DllImport("EMap.dll", EntryPoint = "EM_LD_DestroyInstance")]
		private static extern void	EM_LD_DestroyInstance(IntPtr hLayoutDirection);

		[DllImport("EMap.dll", EntryPoint = "EM_LD_GetDirectionStyle")]
		private static extern int		EM_LD_GetDirectionStyle(IntPtr hLayoutDirection);

		[DllImport("EMap.dll", EntryPoint = "EM_LD_SetDirectionStyle")]
		private static extern void	EM_LD_SetDirectionStyle(IntPtr hLayoutDirection, int nDirectionStyle);

		#endregion

		#region 构造函数

		/// <summary>
		/// 构造函数.
		/// </summary>
		public LayoutDirection() : base(IntPtr.Zero)
		{
			// The base gets a zero handle, and the new native instance is assigned to the
			// inherited field afterwards.
			this.hLayoutElement = EM_LD_CreateInstance();
		}

		internal LayoutDirection(IntPtr hLayoutElement) : base(hLayoutElement)
		{
		}
		
		#endregion
		
		#region 析构函数

		~LayoutDirection()
		{
			// Only a non-zero handle is destroyed; it is cleared afterwards so that a second pass
			// cannot destroy it again.
			if (this.hLayoutElement != IntPtr.Zero)
			{
				EM_LD_DestroyInstance(this.hLayoutElement);
				this.hLayoutElement = IntPtr.Zero;
			}
		}

		#endregion

		#region 成员属性

		/// <summary>
		/// 获取或设置指北针的类型
		/// </summary>
		public	DirectionType	DirectionType
		{
			get
			{
				// The native integer is cast with no range check, so an unknown style number
				// appears as an unnamed DirectionType value.
				return (DirectionType)EM_LD_GetDirectionStyle(this.hLayoutElement);
			}
			set
			{
				EM_LD_SetDirectionStyle(this.hLayoutElement, (int)value);
			}
		}
		#endregion
	}
}
