namespace GNavi.Core
{
	/// <summary>
	/// Wraps the native set-up section of the settings; it does not own it.
	/// </summary>
	public class GnSetup
	{
		private unsafe gnsim.GnSetup* native;

		internal unsafe GnSetup(gnsim.GnSetup* iniNative)
		{
			native = iniNative;
		}
	}
}
