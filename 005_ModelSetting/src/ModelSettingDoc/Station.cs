namespace ModelSettingDoc
{
	/// <summary>
	/// One turret station: the tool, holder and parts mounted on it and their direction.
	/// </summary>
	public class Station
	{
		public enum VIEW_PLANE
		{
			XY,
			YZ,
			ZX,
		}

		public int No { get; set; }
		public double Angle { get; set; }
		public string ToolID { get; set; } = "";
		public string HolderID { get; set; } = "";
		public Bush Bush { get; set; }
		public Extension Extension { get; set; }
		public BarStopper BarStopper { get; set; }
		public VIEW_PLANE Plane { get; set; }
		public int DirectionNo { get; set; }
	}
}
