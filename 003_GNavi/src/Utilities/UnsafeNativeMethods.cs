using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace GNavi.Utilities
{
    /// <summary>
    /// 抑制されたメソッドをラップするメソッドです。 
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    static internal class UnsafeNativeMethods
    {
        #region user32.dll
        /// <summary>
        /// GetWindowLong
        /// </summary>
        public static IntPtr GetWindowLong(HandleRef hWnd, int nIndex) { return Stubs.Win32.User32.GetWindowLong(hWnd, nIndex); }

        /// <summary>
        /// PostMessage
        /// </summary>
        public static bool PostMessage(HandleRef hwnd, int msg, IntPtr wparam, IntPtr lparam) { return Stubs.Win32.User32.PostMessage(hwnd, msg, wparam, lparam); }
        #endregion
    }
}
