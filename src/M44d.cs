namespace Sharp3D.Math.Core
	{

	/// <summary>
	/// A 4x4 matrix of doubles, its fields named by row, then column
	/// </summary>
	public struct M44d
		{

		public double M00, M01, M02, M03;
		public double M10, M11, M12, M13;
		public double M20, M21, M22, M23;
		public double M30, M31, M32, M33;

		}

} // Namespace end
