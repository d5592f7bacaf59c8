namespace ModelSettingDoc
{
	/// <summary>
	/// Tool that is not a cutter: a bar stopper (L, D) or a quill (D1, D2, L, A, Alpha).
	/// </summary>
	public class OtherTool : Tool
	{
		public enum OtherToolType
		{
			BarStopper,
			Quill,
		}

		public OtherToolType Type { get; set; }
		public double D { get; set; }
		public double D1 { get; set; }
		public double D2 { get; set; }
		public double L { get; set; }
		public double A { get; set; }
		public double Alpha { get; set; }
	}
}
