namespace ModelSettingDoc
{
	/// <summary>
	/// Base of every library item: identified by ID, shown by Name, defined by parameters, a profile or an STL file.
	/// </summary>
	public class Shape
	{
		public enum ShapeDefinition
		{
			PARAMETER,
			ROTATE_PROFILE,
			EXTRUDE_PROFILE,
			STL,
		}

		public string ID { get; set; } = "";
		public string Name { get; set; } = "";
		public ShapeDefinition Definition { get; set; }
		public Profile Profile { get; set; }
		public string StlFile { get; set; } = "";
	}
}
