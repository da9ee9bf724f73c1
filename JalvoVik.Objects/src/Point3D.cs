/*
 * A mutable value type holding three doubles with no native handle. As a struct it is copied on
 * assignment, and its default is (0, 0, 0).
 */
namespace JalvoVik.Objects
{
	/// <summary>
	/// 三维点结构.
	/// </summary>
	public struct Point3D
	{
		private double m_X;
		private double m_Y;
		private double m_Z;

		public Point3D(double x, double y, double z)
		{
			this.m_X = x;
			this.m_Y = y;
			this.m_Z = z;
		}

		public double X
		{
			get { return m_X; }
			set { m_X = value; }
		}

		public double Y
		{
			get { return m_Y; }
			set { m_Y = value; }
		}

		public double Z
		{
			get { return m_Z; }
			set { m_Z = value; }
		}
	}
}
