namespace GNavi.Core
{
	public partial class SystemParameters
	{
		/// <summary>
		/// Turns the window animation off until Reset (or Dispose) restores it.
		/// </summary>
		public SystemParameters()
		{
			old_animation = Stubs.Win32.SystemParametersInfo.Animation;
			Stubs.Win32.SystemParametersInfo.Animation = false;
		}

		public void Reset()
		{
			Stubs.Win32.SystemParametersInfo.Animation = old_animation;
		}
	}
}
