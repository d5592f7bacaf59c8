// Stand-in for the two user32.dll calls GNavi makes (GetWindowLong, PostMessage), which Mono
// on Linux does not provide. It works on the Windows Forms controls behind the handles.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Stubs.Win32
{
    internal static class User32
    {
        private const int GWL_STYLE = -16;
        private const int GWL_EXSTYLE = -20;

        /// <summary>
        /// Returns the window style (GWL_STYLE) or extended style (GWL_EXSTYLE) the control's
        /// window was created with; 0 for an unknown handle or index.
        /// </summary>
        public static IntPtr GetWindowLong(HandleRef hWnd, int nIndex)
        {
            Control control = Control.FromHandle(hWnd.Handle);
            if (control == null)
            {
                return IntPtr.Zero;
            }
            CreateParams createParams = (CreateParams)typeof(Control)
                .GetProperty("CreateParams", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(control, null);
            switch (nIndex)
            {
                case GWL_STYLE:
                    return (IntPtr)createParams.Style;
                case GWL_EXSTYLE:
                    return (IntPtr)createParams.ExStyle;
                default:
                    return IntPtr.Zero;
            }
        }

        /// <summary>
        /// Queues the message to the control's window procedure on its UI thread and returns at
        /// once; false for an unknown handle.
        /// </summary>
        public static bool PostMessage(HandleRef hwnd, int msg, IntPtr wparam, IntPtr lparam)
        {
            Control control = Control.FromHandle(hwnd.Handle);
            if (control == null)
            {
                return false;
            }
            MethodInfo wndProc = typeof(Control).GetMethod(
                "WndProc", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(Message).MakeByRefType() }, null);
            control.BeginInvoke((MethodInvoker)delegate
            {
                object[] args = { Message.Create(hwnd.Handle, msg, wparam, lparam) };
                wndProc.Invoke(control, args);
            });
            return true;
        }
    }
}
