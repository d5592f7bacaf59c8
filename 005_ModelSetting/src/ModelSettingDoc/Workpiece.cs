namespace ModelSettingDoc
{
	/// <summary>
	/// Workpiece (stock): parameter shape, rotated or extruded profile, or STL (Shape.Definition).
	/// </summary>
	public class Workpiece : Shape
	{
		public enum WorkpieceShape
		{
			Cylinder,
			Prism,
			CylinderPipe,
			PrismPipe,
		}

		public WorkpieceShape Kind { get; set; }
		public double D { get; set; }
		public double d { get; set; }
		public double L { get; set; }
		public double W { get; set; }
		public double H { get; set; }
		public double w { get; set; }
		public double h { get; set; }
	}
}
