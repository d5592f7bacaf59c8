namespace ModelSettingDoc
{
	/// <summary>
	/// Bush of a station (InputBushDimension): diameter, length, offset and direction.
	/// </summary>
	public class Bush : Shape
	{
		public enum BushDirection
		{
			XDirect,
			XmDirect,
			ZDirect,
			ZmDirect,
		}

		public double D { get; set; }
		public double L { get; set; }
		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }
		public BushDirection Direction { get; set; }
		public bool DirPos { get; set; }
	}
}
