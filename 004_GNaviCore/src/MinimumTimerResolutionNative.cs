namespace GNavi.Core
{
	public partial class MinimumTimerResolution
	{
		/// <summary>
		/// Takes the smallest timer period the system supports.
		/// </summary>
		public MinimumTimerResolution()
		{
			minimumPeriod = Stubs.Win32.Winmm.timeGetDevCapsPeriodMin();
		}
	}
}
