namespace JalvoVik.Objects
{
	/// <summary>
	/// 二维点结构.
	/// </summary>
	public struct Point2D
	{
		#region 内部属性

		private double	m_X;
		private double	m_Y;

		#endregion

		#region 构造函数

		/// <summary>
		/// 构造函数.
		/// </summary>
		/// <param name="x">X坐标.</param>
		/// <param name="y">Y坐标.</param>
		public Point2D(double x, double y)
		{
			this.m_X	=	x;
			this.m_Y	=	y;
		}

		#endregion

		#region 成员方法

		/// <summary>
		/// 按指定的量平移该点.
		/// </summary>
		/// <param name="x">X方向的偏移量.</param>
		/// <param name="y">Y方向的偏移量.</param>
		public void	Offset(double x, double y)
		{
			// Point2D is a struct, so Offset changes only this copy; calling it on a value
			// returned by a property changes nothing held elsewhere.
			this.m_X	+=	x;
			this.m_Y	+=	y;
		}

		/// <summary>
		/// 判断两点坐标是否相同.
		/// </summary>
		/// <param name="pt">要比较的点.</param>
		/// <returns>坐标相同返回true.</returns>
		public bool	Equals(Point2D pt)
		{
			// Coordinates are compared for exact equality, so points that differ only by
			// floating-point rounding, such as 0.1 + 0.2 and 0.3, are treated as different.
			return	(this.m_X == pt.X && this.m_Y == pt.Y);
		}

		#endregion

		#region 成员属性

		/// <summary>
		/// 获取或设置X坐标.
		/// </summary>
		public double	X
		{
			get
			{
				return	(this.m_X);
			}
			set
			{
				this.m_X	=	value;
			}
		}

		/// <summary>
		/// 获取或设置Y坐标.
		/// </summary>
		public double	Y
		{
			get
			{
				return	(this.m_Y);
			}
			set
			{
				this.m_Y	=	value;
			}
		}

		/// <summary>
		/// 获取一个值，该值指示该点是否为空，始终返回false.
		/// </summary>
		public bool	IsEmpty
		{
			get
			{
				// A Point2D always holds two coordinates, so it is never reported as empty.
				return	(false);
			}
		}

		#endregion
	}
}
