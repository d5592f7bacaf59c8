namespace ModelSettingDoc
{
	public static class TurningTipType
	{
		/// <summary>Tip kinds: grooving tips are angle-specified (Angle1), button tips radius-specified (Round1).</summary>
		public enum Type
		{
			Standard,
			Angle1,
			ScrewCutting,
			Round1,
			Other,
		}
	}
}
