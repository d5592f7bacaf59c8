/*
 * Builds a controller that replays the journal at journalFilePath. The callback delegates are kept
 * alive with GCHandles and handed to the native link, and the journal is then opened on the same
 * native block. DisposeUnmanaged closes the link and destroys the journal before freeing the block
 * and the two handles.
 */
using System;
using System.Runtime.InteropServices;

namespace GNavi.Core
{
	public partial class JournalController
	{
		/// <summary>
		/// Replays the journal file without a CNC (reported as not connected).
		/// </summary>
		public unsafe JournalController(Ini ini, string journalFilePath, ControllerRetryCallback retryCallback)
		{
			this.retryCallback = retryCallback;
			MixedRetryCallback retry = new MixedRetryCallback(Retry);
			MixedWarningCallback warning = new MixedWarningCallback(Warning);
			gchRetry = GCHandle.Alloc(retry);
			gchWarning = GCHandle.Alloc(warning);
			native = (gnsim.JournalController*)NativeMethods.@new((uint)sizeof(gnsim.JournalController));
			gnsim.CncLink.Open(&native->cnc, Marshal.GetFunctionPointerForDelegate(retry), Marshal.GetFunctionPointerForDelegate(warning));
			gnsim.CncLink.OpenJournal(native, journalFilePath);
		}

		private unsafe void DisposeUnmanaged()
		{
			if (native != null)
			{
				gnsim.CncLink.Close(&native->cnc);
				// The journal lives inside the native block, so it is destroyed before delete
				// frees that memory.
				native->journal.destroy();
				NativeMethods.delete(native);
				native = null;
			}
			if (gchRetry.IsAllocated)
				gchRetry.Free();
			if (gchWarning.IsAllocated)
				gchWarning.Free();
		}
	}
}
