namespace ModelSettingDoc
{
	/// <summary>
	/// Common base of the milling, turning and other tools.
	/// </summary>
	public class Tool : Shape
	{
	}
}
