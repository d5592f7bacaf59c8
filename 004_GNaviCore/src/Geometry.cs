namespace GNavi.Core
{
	/// <summary>
	/// Direction of an assembly axis.
	/// </summary>
	public struct Vector
	{
		public double X, Y, Z;

		public Vector(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}
	}

	/// <summary>
	/// Origin or reference point of an assembly.
	/// </summary>
	public struct Point3
	{
		public double X, Y, Z;

		public Point3(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}
	}
}
