namespace ModelSettingDoc
{
	/// <summary>
	/// Spindle taper of a holder (the holder radio buttons).
	/// </summary>
	public enum HolderType
	{
		BT30,
		BT40,
		BT50,
		NT40UM,
		NT50UM,
		HSKE25,
		HSKE32,
		HSKE40,
		HSKE50,
		HSKF63,
		HSKA40,
		HSKA50,
		HSKA63,
		HSKA100,
		None,
	}
}
