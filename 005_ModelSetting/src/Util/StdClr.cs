namespace ModelSetting
{
	/// <summary>
	/// Releases the document data the program keeps for the whole process (libraries and the
	/// machine file's set-up) when the main window is disposed.
	/// </summary>
	internal static class StdClr
	{
		internal static void DisposeManaged()
		{
			ModelSettingDoc.Libraries.Clear();
			ModelSettingDoc.MachineFile.Turrets.Clear();
			ModelSettingDoc.MachineFile.Spindles.Clear();
		}
	}
}
