/*
 * Builds a controller with no CNC. Like the live controller, it keeps two callback delegates alive
 * with GCHandles and passes their function pointers to the native link, but it uses Open and
 * checks no returned error. ReleaseNative closes the link, frees the zeroed native block and frees
 * both handles, skipping whatever is already released.
 */
using System;
using System.Runtime.InteropServices;

namespace GNavi.Core
{
	public partial class DummyController
	{
		/// <summary>
		/// Runs without a CNC (reported as not connected).
		/// </summary>
		public unsafe DummyController(Ini ini, ControllerRetryCallback retryCallback)
		{
			this.retryCallback = retryCallback;
			MixedRetryCallback retry = new MixedRetryCallback(Retry);
			MixedWarningCallback warning = new MixedWarningCallback(Warning);
			gchRetry = GCHandle.Alloc(retry);
			gchWarning = GCHandle.Alloc(warning);
			native = (gnsim.DummyController*)NativeMethods.@new((uint)sizeof(gnsim.DummyController));
			gnsim.CncLink.Open(&native->cnc, Marshal.GetFunctionPointerForDelegate(retry), Marshal.GetFunctionPointerForDelegate(warning));
		}

		private unsafe void ReleaseNative()
		{
			if (native != null)
			{
				gnsim.CncLink.Close(&native->cnc);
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
