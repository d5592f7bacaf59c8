using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace GNavi.Core
{
	public partial class WindowsManager
	{
		private const uint SWP_NOSIZE = 0x0001, SWP_NOMOVE = 0x0002, SWP_NOACTIVATE = 0x0010;

		[DllImport("user32.dll")]
		private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

		/// <summary>
		/// Puts the main window of process processId in front of hWnd.
		/// </summary>
		public static void SetWindowZOrderByProcessID(IntPtr hWnd, int processId)
		{
			IntPtr window = Process.GetProcessById(processId).MainWindowHandle;
			if (window == IntPtr.Zero)
				return;
			// Place hWnd behind the window, which brings the window in front of it.
			SetWindowPos(hWnd, window, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE);
		}
	}
}
