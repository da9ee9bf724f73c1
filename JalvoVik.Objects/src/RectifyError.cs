namespace JalvoVik.Objects
{
	/// <summary>
	/// 一个控制点的校正误差
	/// </summary>
	public class RectifyError
	{
		// X方向残差
		public double dResidualX;
		// Y方向残差
		public double dResidualY;
		// X方向偏移
		public double dOffsetX;
		// Y方向偏移
		public double dOffsetY;
		// 中误差
		public double dRMS;
	}
}
