/*
 * Wraps a native gnsim.journals.debug.Log and forwards Close, WriteContents and the timeEnabled
 * flag to native calls. It reports the log as enabled from whether the native logFile pointer is
 * set, and disposal splits managed and native release the same way as Ini.
 */
namespace GNavi.Core.Journals.Debug
{
	using System;
	using System.Runtime.InteropServices;

	public partial class Log : IDisposable
	{
		private unsafe gnsim.journals.debug.Log* native;

		unsafe public bool Enabled
		{
			// Enabled has no setter, so it changes only through native calls such as Close.
			get { return native->logFile == null ? false : true; }
		}

		unsafe public bool TimeEnabled
		{
			get { return native->timeEnabled; }
			set { NativeMethods.Set(native, value); }
		}

		unsafe public void Close()
		{
			NativeMethods.Close(native);
		}

		unsafe public void WriteContents()
		{
			NativeMethods.WriteContents(native);
		}

		unsafe internal gnsim.journals.debug.Log* Native
		{
			get { return native; }
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// Free managed resources
				dispose();
			}
			else
			{
				// Free native resources
				delete();
			}
		}

		/// <summary>
		/// オブジェクトが使用しているリソースを解放します。
		/// </summary>
		/// <remarks>
		/// 明示的にオブジェクトが使用していたリソースを開放します。
		/// </remarks>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
