namespace ModelSettingDoc
{
	/// <summary>
	/// Chuck jaw: parameters, a profile or an STL file (Shape.Definition).
	/// </summary>
	public class Joe : Shape
	{
		public enum JoeType
		{
			A,
			B,
		}

		public enum GraspType
		{
			A,
			B,
		}

		/// <summary>Number of steps 0-2 (radStep0-2).</summary>
		public int Step { get; set; }
		public JoeType Type { get; set; }
		public GraspType Grasp { get; set; }
		public bool Internal { get; set; }
		public double D1 { get; set; }
		public double D2 { get; set; }
		public double D3 { get; set; }
		public double L1 { get; set; }
		public double L2 { get; set; }
		public double L3 { get; set; }
		public double W { get; set; }
	}
}
