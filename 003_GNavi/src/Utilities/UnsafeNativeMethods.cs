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
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetWindowLong(HandleRef hWnd, int nIndex);

        /// <summary>
        /// PostMessage
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool PostMessage(HandleRef hwnd, int msg, IntPtr wparam, IntPtr lparam);
        #endregion
    }
}
