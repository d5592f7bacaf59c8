namespace ModelSettingDoc
{
	/// <summary>
	/// Turning tip (insert); the dimensions are named as on the drawings.
	/// </summary>
	public class TurningTip : Shape
	{
		/// <summary>Standard tip shape radios (radT60 ... radAngle).</summary>
		public enum TipShapeType
		{
			T60,
			C80,
			D55,
			V35,
			S90,
			Angle,
		}

		/// <summary>Standard tip type radios (radTypeD, radTypeL).</summary>
		public enum TipKindType
		{
			D,
			L,
		}

		public TurningTipType.Type Type { get; set; }
		public TipShapeType TipShape { get; set; }
		public TipKindType TipKind { get; set; }
		public double l { get; set; }
		public double r { get; set; }
		public double d { get; set; }
		public double a { get; set; }
		public double s { get; set; }
		public double L { get; set; }
		public double R { get; set; }
		public double W { get; set; }
	}
}
