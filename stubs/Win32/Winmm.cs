// Stand-in for winmm's timeGetDevCaps/timeBeginPeriod/timeEndPeriod, which Mono lacks on Linux.
// Linux timers already run at 1 ms or finer, so a period request only has to be counted and
// checked: the smallest period is 1 ms, and an end must match an earlier begin.
using System.Collections.Generic;

namespace Stubs.Win32
{
	public static class Winmm
	{
		public const uint TIMERR_NOERROR = 0, TIMERR_NOCANDO = 97;
		private static readonly List<uint> periods = new List<uint>();

		public static uint timeGetDevCapsPeriodMin()
		{
			return 1;
		}

		public static uint timeBeginPeriod(uint period)
		{
			lock (periods)
			{
				if (period < timeGetDevCapsPeriodMin())
					return TIMERR_NOCANDO;
				periods.Add(period);
				return TIMERR_NOERROR;
			}
		}

		public static uint timeEndPeriod(uint period)
		{
			lock (periods)
				return periods.Remove(period) ? TIMERR_NOERROR : TIMERR_NOCANDO;
		}
	}
}
