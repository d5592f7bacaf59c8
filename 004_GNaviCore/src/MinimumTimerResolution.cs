/*
 * Raises the Windows system timer resolution to minimumPeriod milliseconds through the winmm
 * timeBeginPeriod call and undoes it with timeEndPeriod. periodChanged records that a begin is
 * outstanding, so EndPeriod and every dispose path issue at most one matching end for each begin.
 */
using System;
using System.Runtime.InteropServices;

namespace GNavi.Core
{
	public partial class MinimumTimerResolution : IDisposable
	{
		private uint minimumPeriod;

		private bool periodChanged;

		private static uint timeBeginPeriod(uint uPeriod) { return Stubs.Win32.Winmm.timeBeginPeriod(uPeriod); }

		private static uint timeEndPeriod(uint uPeriod) { return Stubs.Win32.Winmm.timeEndPeriod(uPeriod); }

		private void DisposeManaged()
		{
			if (periodChanged)
			{
				timeEndPeriod(minimumPeriod);
				periodChanged = false;
			}
		}

		private void DisposeUnmanaged()
		{
			if (periodChanged)
			{
				timeEndPeriod(minimumPeriod);
				periodChanged = false;
			}
		}

		public void BeginMinimumPeriod()
		{
			if (periodChanged)
			{
				throw new InvalidOperationException("this->periodChanged");
			}
			uint num = minimumPeriod;
			// A period of 0 makes this a no-op: periodChanged stays false and no end call is owed.
			// With a period of 1, timeBeginPeriod(1) runs, and a later EndPeriod calls
			// timeEndPeriod(1).
			if (0u < num)
			{
				timeBeginPeriod(num);
				periodChanged = true;
			}
		}

		public void EndPeriod()
		{
			if (periodChanged)
			{
				timeEndPeriod(minimumPeriod);
				periodChanged = false;
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				if (periodChanged)
				{
					timeEndPeriod(minimumPeriod);
					periodChanged = false;
				}
				return;
			}
			DisposeUnmanaged();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~MinimumTimerResolution()
		{
			Dispose(false);
		}
	}
}
