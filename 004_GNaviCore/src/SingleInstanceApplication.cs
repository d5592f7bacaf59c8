/*
 * Uses a named system mutex so that only one holder of a given name owns it at a time. The
 * constructor opens or creates the mutex without taking it. GetOwnership tries to take it without
 * waiting, and ReleaseOwnership gives it back; owned mirrors whether this object holds it.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace GNavi.Core
{
	public class SingleInstanceApplication : IDisposable
	{
		private Mutex mutex;

		private string name;

		private bool owned;

		public string Name
		{
			get
			{
				return name;
			}
		}

		public bool Owned
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return owned;
			}
		}

		public SingleInstanceApplication(string name)
		{
			owned = false;
			if (string.IsNullOrEmpty(name))
			{
				// Null and empty names are rejected because an unnamed mutex would not be shared
				// with other processes.
				throw new ArgumentException(null, "name");
			}
			this.name = name;
			mutex = new Mutex(false, name);
		}

		private void DisposeManaged()
		{
			if (mutex != null)
			{
				ReleaseOwnership();
				mutex.Close();
				mutex = null;
			}
		}

		private void DisposeUnmanaged()
		{
			if (mutex != null)
			{
				// The finalizer thread never acquired the mutex and so cannot release it; this
				// path only closes it.
				owned = false;
				mutex.Close();
				mutex = null;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetOwnership()
		{
			if (mutex == null)
			{
				throw new InvalidOperationException("this->mutex == nullptr");
			}
			// A second WaitOne on the same thread would succeed again and need two releases, so
			// repeated acquisition is refused.
			if (owned)
			{
				throw new InvalidOperationException("this->owned");
			}
			// A timeout of 0 returns at once, with false when another holder already has the
			// mutex.
			owned = mutex.WaitOne(0, false);
			return owned;
		}

		public void ReleaseOwnership()
		{
			if (mutex == null)
			{
				throw new InvalidOperationException("this->mutex == nullptr");
			}
			if (owned)
			{
				mutex.ReleaseMutex();
				owned = false;
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				if (mutex != null)
				{
					ReleaseOwnership();
					mutex.Close();
					mutex = null;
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

		~SingleInstanceApplication()
		{
			Dispose(false);
		}
	}
}
