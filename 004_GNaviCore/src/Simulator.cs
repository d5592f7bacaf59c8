/*
 * Holds a native simulator, api and timer alongside a managed controller, Ini settings, view and
 * debug log journal. Dispose() calls Dispose(true), which runs Destroy and then ReleaseNative, and
 * then suppresses finalization. HistoryPeriod returns a fixed 4.
 */
using global::System;
using global::System.Collections;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;

namespace GNavi.Core {

public partial class Simulator : ISimulator, IDisposable
{
	private void Destroy()
	{
		this.ReleaseNative();
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.Destroy();
			return;
		}
		this.ReleaseNative();
	}

	public static int HistoryPeriod
	{
		get
		{
			return 4;
		}
	}

	public virtual IView View
	{
		get
		{
			return this.view;
		}
	}

	/// <summary>
	/// Returns the raw native pointer itself, not a copy, so it must not be used after the native
	/// object is released.
	/// </summary>
	public unsafe global::gnsim.Simulator* Native
	{
		get
		{
			return this.native;
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}

	private IController controller;

	private Ini ini;

	private unsafe global::gnsim.Simulator* native;

	private unsafe global::gnsim.Api* api;

	private unsafe global::gnsim.Timer* timer;

	private View view;

	private global::GNavi.Core.Journals.Debug.Log journal;
}

}
