namespace ModelSettingDoc
{
	/// <summary>
	/// Chuck: parameters (D, L), a profile or an STL file (Shape.Definition).
	/// </summary>
	public class Chuck : Shape
	{
		public double D { get; set; }
		public double L { get; set; }
	}
}
