/*
 * Turning-tool body data without the tip: a BodyType picked from a fixed set of outside, inside,
 * end-face, profile and other bodies, plus the dimension fields and a tip position.
 */
namespace ModelSettingDoc
{
	/// <summary>
	/// Turning tool body; the dimensions are named as on the drawings.
	/// </summary>
	public class TurningToolWithoutTip : Shape
	{
		public enum BodyType
		{
			OutsideDiameter90a,
			OutsideDiameter90b,
			OutsideDiameter90c,
			OutsideDiameter90d,
			OutsideDiameter93,
			OutsideDiameter75,
			OutsideDiameterAngle,
			InsideDiameter90a,
			InsideDiameter90b,
			InsideDiameterAngle,
			InsideDiameter1075,
			EndFace91,
			EndFaceAngle,
			OutsideEndFace,
			Profile0,
			Profile60,
			Profile625,
			MgiType1,
			MgiType2,
			Other,
		}

		public BodyType Type { get; set; }
		public double L1 { get; set; }
		public double L2 { get; set; }
		public double b { get; set; }
		public double F { get; set; }
		public double h { get; set; }
		/// <summary>
		/// w and W are separate properties, as are this d and the tip's d, because C# names are
		/// case-sensitive.
		/// </summary>
		public double w { get; set; }
		public double d { get; set; }
		public double W { get; set; }
		public double Theta { get; set; }
		/// <summary>Tip position (radPos0 = 0, radPos1 = 1).</summary>
		public int Position { get; set; }
	}
}
