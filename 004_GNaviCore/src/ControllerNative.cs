/*
 * Builds the native controller for a live CNC connection. Two managed callbacks are kept alive
 * with GCHandles, turned into function pointers and passed to the native Connect call. Connect
 * reports failure by returning an error object. On failure the constructor turns that error into a
 * managed exception, frees the error and releases everything it allocated before throwing.
 * ReleaseNative closes the link, frees the native block and frees both handles.
 */
using System;
using System.Runtime.InteropServices;

namespace GNavi.Core
{
	public partial class Controller
	{
		/// <summary>
		/// Connects to the CNC; retryCallback decides whether a failed connection is tried again.
		/// </summary>
		public unsafe Controller(Ini ini, ControllerRetryCallback retryCallback)
		{
			this.retryCallback = retryCallback;
			MixedRetryCallback retry = new MixedRetryCallback(Retry);
			MixedWarningCallback warning = new MixedWarningCallback(Warning);
			// The handles keep both delegates alive while native code holds their function
			// pointers. Without them a collected delegate would leave the native side calling
			// freed code.
			gchRetry = GCHandle.Alloc(retry);
			gchWarning = GCHandle.Alloc(warning);
			// @new returns zeroed memory, so every field of native starts at zero before Connect
			// fills in the link.
			native = (gnsim.Controller*)NativeMethods.@new((uint)sizeof(gnsim.Controller));
			std.exception* error = gnsim.CncLink.Connect(&native->cnc, Marshal.GetFunctionPointerForDelegate(retry), Marshal.GetFunctionPointerForDelegate(warning));
			if (error != null)
			{
				// Connecting was given up: report the last error.
				GNaviException exception = GNaviException.Create(error);
				gnsim.CncLink.DeleteError(error);
				ReleaseNative();
				throw exception;
			}
		}

		private unsafe void ReleaseNative()
		{
			// Each step checks its own state, and native is nulled after it is freed, so a second
			// call skips Close and delete.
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
