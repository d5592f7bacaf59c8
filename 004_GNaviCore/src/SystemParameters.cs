/*
 * Every disposal path, explicit or through the finalizer, calls Reset. Dispose suppresses
 * finalization afterwards, so the finalizer does not repeat Reset.
 */
using System;
using System.Runtime.InteropServices;

namespace GNavi.Core
{
	public partial class SystemParameters : IDisposable
	{
		private bool old_animation;
		private void DisposeManaged()
		{
			Reset();
		}
		private void DisposeUnmanaged()
		{
			Reset();
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Reset();
			}
			else
			{
				Reset();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			return;
		}
		~SystemParameters()
		{
			Dispose(false);
		}
	}
}
