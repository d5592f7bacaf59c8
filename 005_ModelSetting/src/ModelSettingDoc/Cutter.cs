namespace ModelSettingDoc
{
	/// <summary>
	/// Milling cutter; the dimensions are named as on the drawings (D large, d small diameter).
	/// </summary>
	public class Cutter : Shape
	{
		/// <summary>In the order of the cutter radio Tags 0-9.</summary>
		public enum CutterType
		{
			TwistDrill,
			Chamfering,
			Square,
			Ball,
			CornerR,
			Reamer,
			Tap,
			Boring,
			Face,
			Other,
		}

		public CutterType Type { get; set; }
		public double LargeD { get; set; }
		public double SmallD { get; set; }
		public double L { get; set; }
		public double LC { get; set; }
		public double R { get; set; }
		public double H { get; set; }
		public double Alpha { get; set; }
		public double Ds { get; set; }
	}
}
