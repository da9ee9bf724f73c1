/*
 * Mutable value type for an axis-aligned rectangle in a y-up frame, where Contains, Union and
 * Intersect treat Top as the larger y and Bottom as the smaller. Layer.Bounds fills one from
 * native extents, and every member works on the four stored edges without normalizing them.
 */
namespace JalvoVik.Objects
{
	public struct Rectangle2D
	{
		private double m_Left;
		private double m_Top;
		private double m_Right;
		private double m_Bottom;
		
		public Rectangle2D(Point2D LeftBottom, Point2D RightTop)
		{
			m_Left = LeftBottom.X;
			m_Top = RightTop.Y;
			m_Right = RightTop.X;
			m_Bottom = LeftBottom.Y;
		}

		/// <summary>
		/// Treats location as the bottom-left corner. For example, (10, 20) with width 5 and height
		/// 3 gives Left 10, Right 15, Bottom 20 and Top 23.
		/// </summary>
		public Rectangle2D(Point2D location, int width, int height)
		{
			m_Left = location.X;
			m_Bottom = location.Y;
			m_Top = m_Bottom + height;
			m_Right = m_Left + width;
		}
		
		public Rectangle2D(double Left, double Top, double Right, double Buttom)
		{
			m_Left = Left;
			m_Bottom = Buttom;
			m_Top = Top;
			m_Right = Right;
		}
		
		public void Offset(double x, double y)
		{
			m_Left = m_Left + x;
			m_Top = m_Top + y;
			m_Right = m_Right + x;
			m_Bottom = m_Bottom + y;
		}

		public double Left
		{
			get
			{
				return m_Left;
			}
			set
			{
				m_Left = value;
			}
		}

		public double Bottom
		{
			get
			{
				return m_Bottom;
			}
			set
			{
				m_Bottom = value;
			}
		}

		public double Right
		{
			get
			{
				return m_Right;
			}
			set
			{
				m_Right = value;
			}
		}

		public double Top
		{
			get
			{
				return m_Top;
			}
			set
			{
				m_Top = value;
			}
		}

		public double Width
		{
			get
			{
				if(m_Left <= m_Right)	return  m_Right - m_Left;
					return m_Left - m_Right;
			}
		}

		public double Height
		{
			get
			{
				if(m_Top <= m_Bottom)	return m_Bottom - m_Top;
					return m_Top - m_Bottom;
			}
		}

		public Point2D Center
		{
			get
			{
				return new Point2D((m_Left + m_Right) / 2, (m_Top + m_Bottom) / 2); 
			}
		}

		public bool IsEmpty
		{
			get
			{
				return m_Left == m_Right || m_Top == m_Bottom;
			}
		}

		public bool Equals(Rectangle2D rect)
		{
			return m_Left == rect.Left && m_Right == rect.Right && m_Top == rect.Top && m_Bottom == rect.Bottom;
		}

		public bool Contains(Point2D pt)
		{
			// Expects Left ≤ Right and Bottom ≤ Top; points on an edge count as inside.
			return pt.X >= m_Left && pt.X <= m_Right && pt.Y >= m_Bottom && pt.Y <= m_Top;
		}

		public bool Contains(Rectangle2D rect)
		{
			return rect.Left >= m_Left && rect.Right <= m_Right && rect.Bottom >= m_Bottom && rect.Top <= m_Top;
		}

		/// <summary>
		/// Positive amounts push each edge outward and negative amounts shrink the rectangle. For
		/// example, Left 0 and Right 10 inflated by 2 become -2 and 12, a width of 14.
		/// </summary>
		public void Inflate(double x, double y)
		{
			m_Left = m_Left - x;
			m_Top = m_Top + y;
			m_Right = m_Right + x;
			m_Bottom = m_Bottom - y;
		}

		public void Union(Rectangle2D rect)
		{
			// Keeps the smaller left and bottom and the larger right and top; for example, 0..10
			// joined with 5..20 gives 0..20.
			m_Left = m_Left > rect.Left ? rect.Left : m_Left;
			m_Top = m_Top > rect.Top ? m_Top : rect.Top;
			m_Right = m_Right > rect.Right ? m_Right : rect.Right;
			m_Bottom = m_Bottom > rect.Bottom ? rect.Bottom : m_Bottom;
		}

		public void Intersect(Rectangle2D rect)
		{
			// Keeps the larger left and bottom and the smaller right and top. When the rectangles
			// don't overlap, Left ends above Right or Bottom above Top, and Contains then returns
			// false for every point.
			m_Left = m_Left < rect.Left ? rect.Left : m_Left;
			m_Top = m_Top < rect.Top ? m_Top : rect.Top;
			m_Right = m_Right < rect.Right ? m_Right : rect.Right;
			m_Bottom = m_Bottom < rect.Bottom ? rect.Bottom : m_Bottom;
		}
	}
}
