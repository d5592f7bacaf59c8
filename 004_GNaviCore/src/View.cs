/*
 * Exposes a native gnsim.View through IView by reading values at fixed byte offsets of the
 * structure it points to. Each getter checks for a null pointer first and falls back to
 * IntPtr.Zero, false, Size.Empty or MachineType.None. The internal Native setter lets assembly
 * code attach or detach the native view.
 */
using global::System;
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Drawing;
using global::System.Reflection;
using global::System.Runtime.InteropServices;

namespace GNavi.Core {

public partial class View : IView
{
	public virtual nint Handle
	{
		get
		{
			unsafe
			{
				global::gnsim.View* ptr = this.native;
				if (ptr != (global::gnsim.View*)0)
				{
					// The value is read as a 32-bit int and then widened to nint.
					return (IntPtr)(*(int*)((nint)ptr + 16));
				}
				return IntPtr.Zero;
			}
		}
	}

	public virtual bool Registered
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			unsafe
			{
				global::gnsim.View* ptr = this.native;
				if (ptr != (global::gnsim.View*)0)
				{
					// Any nonzero byte counts as true.
					return *(byte*)((nint)ptr + 20) != 0;
				}
				return false;
			}
		}
	}

	public virtual Size Size
	{
		get
		{
			unsafe
			{
				global::gnsim.View* ptr = this.native;
				if (ptr != (global::gnsim.View*)0)
				{
					// The int at offset 24 becomes the width and the int at offset 28 the height.
					return new Size(*(int*)((nint)ptr + 24), *(int*)((nint)ptr + 28));
				}
				return Size.Empty;
			}
		}
	}

	public virtual GNavi.Core.MachineType MachineType
	{
		get
		{
			unsafe
			{
				global::gnsim.View* ptr = this.native;
				if (ptr != (global::gnsim.View*)0)
				{
					// The int is cast unchecked, so a number outside MachineType's defined names
					// passes through as is.
					return (GNavi.Core.MachineType)(*(int*)((nint)ptr + 32));
				}
				return MachineType.None;
			}
		}
	}

	internal unsafe global::gnsim.View* Native
	{
		get
		{
			return this.native;
		}
		set
		{
			this.native = value;
		}
	}

	private unsafe global::gnsim.View* native;
}

}
