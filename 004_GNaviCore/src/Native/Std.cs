// Native string and vector types of the settings storage (std::string, std::exception,
// std::vector<RelayItem*>), kept at the 28-byte string size the offsets in this library assume.
global using NativeFilePath = global::std.NativeFilePath;
using System;
using System.Runtime.InteropServices;

namespace std
{
	/// <summary>
	/// std::string: heap text pointer and length inside a 28-byte slot.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 4, Size = 28)]
	public unsafe struct NativeFilePath
	{
		private sbyte* text;
		private int length;

		private static readonly sbyte* empty = (sbyte*)Marshal.AllocHGlobal(1).ToPointer();

		static NativeFilePath()
		{
			*empty = 0;
		}

		public sbyte* c_str()
		{
			return text != null ? text : empty;
		}

		public void assign(sbyte* value)
		{
			int count = 0;
			if (value != null)
				while (value[count] != 0)
					count++;
			sbyte* copy = (sbyte*)Marshal.AllocHGlobal(count + 1).ToPointer();
			Buffer.MemoryCopy(value, copy, count, count);
			copy[count] = 0;
			destroy();
			text = copy;
			length = count;
		}

		public int compare(sbyte* value)
		{
			sbyte* own = c_str();
			int i = 0;
			for (; own[i] != 0 && own[i] == value[i]; i++) { }
			return own[i] - value[i];
		}

		public void destroy()
		{
			if (text != null)
				Marshal.FreeHGlobal((IntPtr)text);
			text = null;
			length = 0;
		}
	}

	/// <summary>
	/// std::exception with a kind tag telling the CNC and PMC errors derived from it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct exception
	{
		public const int Plain = 0, Cnc = 1, Pmc = 2;

		public int kind;
		public sbyte* what;
	}

	/// <summary>
	/// std::vector&lt;gnsim::RelayItem*&gt;: begin and end of a heap array.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public unsafe struct RelayItemVector
	{
		private gnsim.RelayItem** first;
		private gnsim.RelayItem** last;

		public gnsim.RelayItem** getptr()
		{
			return first;
		}

		public gnsim.RelayItem** pLast()
		{
			return last;
		}

		public void push_back(gnsim.RelayItem* item)
		{
			long count = last - first;
			var grown = (gnsim.RelayItem**)Marshal.AllocHGlobal((IntPtr)((count + 1) * sizeof(gnsim.RelayItem*))).ToPointer();
			for (long i = 0; i < count; i++)
				grown[i] = first[i];
			grown[count] = item;
			if (first != null)
				Marshal.FreeHGlobal((IntPtr)first);
			first = grown;
			last = grown + count + 1;
		}

		/// <summary>
		/// Destroys every item and empties the vector.
		/// </summary>
		public void clear()
		{
			for (gnsim.RelayItem** p = first; p < last; p++)
				GNavi.Core.NativeMethods.Delete(*p);
			if (first != null)
				Marshal.FreeHGlobal((IntPtr)first);
			first = null;
			last = null;
		}
	}
}
