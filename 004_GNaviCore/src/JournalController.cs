/*
 * Wraps a native gnsim.JournalController pointer and carries its error reports into managed code.
 * Native code reports a std.exception through Retry or Warning, whose shapes the private Cdecl
 * delegates mirror. Each method wraps the exception with GNaviException.Create. Retry then asks
 * retryCallback whether to repeat the operation, and Warning raises WarningRaised with this
 * controller as sender. Explicit disposal and the finalizer both end in DisposeUnmanaged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GNavi.Core
{
	/// <summary>
	/// ジャーナルの操作のクラスです。
	/// </summary>
	public partial class JournalController : IController, IDisposable
	{
		private EventHandler<GNaviExceptionEventArgs> warningRaised;

		private unsafe gnsim.JournalController* native;

		private ControllerRetryCallback retryCallback;

		private GCHandle gchRetry;

		private ControllerWarningCallback warningCallback;

		private GCHandle gchWarning;

		private void DisposeManaged()
		{
			DisposeUnmanaged();
		}

		/// <summary>
		/// ネイティブのポインタを取得します。
		/// </summary>
		public virtual unsafe IntPtr Native
		{
			get
			{
				return (IntPtr)native;
			}
		}

		/// <summary>
		/// コントローラから警告が発生したときに発生するイベントです。
		/// </summary>
		public virtual event EventHandler<GNaviExceptionEventArgs> WarningRaised
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler while the delegates are combined.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				warningRaised = (EventHandler<GNaviExceptionEventArgs>)Delegate.Combine(warningRaised, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				warningRaised = (EventHandler<GNaviExceptionEventArgs>)Delegate.Remove(warningRaised, value);
			}
		}

		/// <summary>
		/// コントローラから警告が発生したときに発生するイベントを発生させます。
		/// </summary>
		protected virtual void raise_WarningRaised(object sender, GNaviExceptionEventArgs e)
		{
			// Reading the field into a local first means that a handler removed on another thread
			// between the null check and the call cannot cause a null invocation.
			EventHandler<GNaviExceptionEventArgs> handler = warningRaised;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// 該当する操作を再試行するかどうかを取得します。
		/// </summary>
		/// <param name="e">
		/// 発生した例外です。
		/// </param>
		/// <returns>
		/// true は、該当する操作を再試行する場合を表し、false は、該当する操作を再試行しない場合を表します。
		/// </returns>
		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool Retry(std.exception* e)
		{
			// retryCallback must be set before native code calls this method; its answer goes back
			// to the caller as a one-byte bool.
			return retryCallback(GNaviException.Create(e));
		}

		/// <summary>
		/// コントローラから警告が発生したときに呼び出します。
		/// </summary>
		/// <param name="e">
		/// 発生した例外です。
		/// </param>
		private unsafe void Warning(std.exception* e)
		{
			raise_WarningRaised(this, new GNaviExceptionEventArgs(GNaviException.Create(e)));
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeUnmanaged();
			}
			else
			{
				DisposeUnmanaged();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Stops the finalizer from running Dispose(false) again after explicit disposal.
			GC.SuppressFinalize(this);
		}

		~JournalController()
		{
			Dispose(false);
		}

		/// <summary>
		/// These private signatures, callable from native code, take the raw std.exception pointer
		/// and match Retry and Warning.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe delegate bool MixedRetryCallback(std.exception* e);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private unsafe delegate void MixedWarningCallback(std.exception* e);
	}
}
