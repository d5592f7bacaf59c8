namespace ModelSettingDoc
{
	/// <summary>
	/// One step of a holder shank (diameter D, length L).
	/// </summary>
	public class ShankHolder : Shape
	{
		public double D { get; set; }
		public double L { get; set; }
	}
}
