/*
 * Mutable value type that pairs drawing coordinates X, Y and Z with longitude, latitude, elevation
 * and a PointType tag. It holds no native handle, and every member reads or writes its own fields.
 */
using System;
namespace JalvoVik.Objects
{
	public struct Point6D
	{
		private double m_X;
		private double m_Y;
		private double m_Z;
		private double m_Longitude;
		private double m_Latitude;
		private double m_Elevation;
		private PointType m_Type;
		/// <summary>
		/// Leaves longitude, latitude and elevation at 0 and tags the point as DrawPoint.
		/// </summary>
		public Point6D(double x, double y, double z)
		{
			this.m_X = x;
			this.m_Y = y;
			this.m_Z = z;
			this.m_Longitude = 0;
			this.m_Latitude = 0;
			this.m_Elevation = 0;
			this.m_Type = PointType.DrawPoint;
		}
		public Point6D(double x, double y, double z, double longitude, double latitude, double elevation, PointType type)
		{
			this.m_X = x;
			this.m_Y = y;
			this.m_Z = z;
			this.m_Longitude = longitude;
			this.m_Latitude = latitude;
			this.m_Elevation = elevation;
			this.m_Type = type;
		}
		/// <summary>
		/// Changes only X, Y and Z. Because this is a struct, calling it on a copy, such as a value
		/// read from a property, leaves the original unchanged.
		/// </summary>
		public void Offset(double x, double y, double z)
		{
			this.m_X += x;
			this.m_Y += y;
			this.m_Z += z;
		}
		public double X
		{
			get
			{
				return m_X;
			}
			set
			{
				m_X = value;
			}
		}
		public double Y
		{
			get
			{
				return m_Y;
			}
			set
			{
				m_Y = value;
			}
		}
		public double Z
		{
			get
			{
				return m_Z;
			}
			set
			{
				m_Z = value;
			}
		}
		public double Longitude
		{
			get
			{
				return m_Longitude;
			}
			set
			{
				m_Longitude = value;
			}
		}
		public double Latitude
		{
			get
			{
				return m_Latitude;
			}
			set
			{
				m_Latitude = value;
			}
		}
		public double Elevation
		{
			get
			{
				return m_Elevation;
			}
			set
			{
				m_Elevation = value;
			}
		}
		public PointType Type
		{
			get
			{
				return m_Type;
			}
			set
			{
				m_Type = value;
			}
		}

		public bool IsEmpty
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Uses exact floating-point comparison of X, Y and Z only; the geographic fields and Type
		/// are ignored.
		/// </summary>
		public bool Equals(Point3D pt)
		{
			return m_X == pt.X && m_Y == pt.Y && m_Z == pt.Z;
		}
	}
}
