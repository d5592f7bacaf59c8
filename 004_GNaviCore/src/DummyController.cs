/*
 * Gives a native gnsim.DummyController the same IController surface and callback plumbing as
 * Controller. Native code reports problems through std::exception pointers that match the Cdecl
 * delegate types. Retry converts the exception and lets the managed retryCallback choose whether
 * to try again. Warning converts it and raises WarningRaised on this instance. Disposal, explicit
 * or not, releases the native object through ReleaseNative.
 */
using global::System;
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;

namespace GNavi.Core {

public partial class DummyController : IController, IDisposable
{
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private unsafe delegate void MixedWarningCallback(global::std.exception* e);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	[return: MarshalAs(UnmanagedType.U1)]
	private unsafe delegate bool MixedRetryCallback(global::std.exception* e);

	private void Destroy()
	{
		this.ReleaseNative();
	}

	[SpecialName]
	protected virtual void raise_WarningRaised(object sender, GNaviExceptionEventArgs e)
	{
		// Snapshot of the multicast delegate, so an unsubscribe racing with this call cannot null
		// it between the test and the invocation.
		EventHandler<GNaviExceptionEventArgs> eventHandler = this.warningRaised;
		if (eventHandler != null)
		{
			eventHandler(sender, e);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	private unsafe bool Retry(global::std.exception* e)
	{
		// The U1 marshalling hands native code a single byte: 1 when retryCallback returns true
		// and 0 when it returns false.
		return this.retryCallback(GNaviException.Create(e));
	}

	private unsafe void Warning(global::std.exception* e)
	{
		this.raise_WarningRaised(this, new GNaviExceptionEventArgs(GNaviException.Create(e)));
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.ReleaseNative();
			return;
		}
		this.ReleaseNative();
	}

	public virtual event EventHandler<GNaviExceptionEventArgs> WarningRaised
	{
		// Both accessors lock on this instance, so Combine and Remove see a consistent list when
		// called from several threads.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			this.warningRaised = (EventHandler<GNaviExceptionEventArgs>)Delegate.Combine(this.warningRaised, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			this.warningRaised = (EventHandler<GNaviExceptionEventArgs>)Delegate.Remove(this.warningRaised, value);
		}
	}

	public virtual unsafe nint Native
	{
		get
		{
			// Cast through void* so callers receive an opaque address and never see the native
			// type.
			return (IntPtr)((void*)this.native);
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	private EventHandler<GNaviExceptionEventArgs> warningRaised;

	private unsafe global::gnsim.DummyController* native;

	private ControllerRetryCallback retryCallback;

	private System.Runtime.InteropServices.GCHandle gchRetry;

	private ControllerWarningCallback warningCallback;

	private System.Runtime.InteropServices.GCHandle gchWarning;
}

}
