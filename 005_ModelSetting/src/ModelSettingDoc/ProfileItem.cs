namespace ModelSettingDoc
{
	/// <summary>
	/// One profile row: a line or an arc to (U, V) on the work plane; Angle for arcs.
	/// </summary>
	public class ProfileItem
	{
		public enum ItemType
		{
			LINE,
			ARC,
		}

		public ItemType Type { get; set; }
		public double U { get; set; }
		public double V { get; set; }
		public double Angle { get; set; }
	}
}
