namespace ModelSettingDoc
{
	/// <summary>
	/// Holder shank: the base section (diameter D, length L; D4/L4 on the step panels) and up to
	/// three steps D1/L1..D3/L3 before it; Steps is how many of them are used (0-3).
	/// </summary>
	public class ShankHolder : Shape
	{
		public double D { get; set; }
		public double L { get; set; }
		public int Steps { get; set; }
		public double D1 { get; set; }
		public double L1 { get; set; }
		public double D2 { get; set; }
		public double L2 { get; set; }
		public double D3 { get; set; }
		public double L3 { get; set; }
	}
}
