/*
 * Declares Cdecl delegate types that native code can call with a GNaviException; the retry one
 * returns a one-byte bool.
 */
using System.Runtime.InteropServices;

namespace GNavi.Core
{
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool ControllerRetryCallback(GNaviException e);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void ControllerWarningCallback(GNaviException e);
}
