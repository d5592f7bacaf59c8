namespace GNavi.Core
{
	/// <summary>
	/// Module functions of the native half that the relay and directory wrappers call.
	/// </summary>
	internal static unsafe class Module1
	{
		public static void* @new(uint size)
		{
			return NativeMethods.@new(size);
		}

		public static void delete(void* memory)
		{
			NativeMethods.delete(memory);
		}

		/// <summary>c_str()</summary>
		public static sbyte* c_str(NativeFilePath* text)
		{
			return text->c_str();
		}

		/// <summary>assign()</summary>
		public static void assign(NativeFilePath* text, sbyte* value)
		{
			text->assign(value);
		}

		/// <summary>operator!=</summary>
		public static bool not_equal(NativeFilePath* text, sbyte* value)
		{
			return text->compare(value) != 0;
		}

		/// <summary>~basic_string()</summary>
		public static void destroy(NativeFilePath* text)
		{
			text->destroy();
		}

		/// <summary>RelayItem constructor (memory comes zeroed from new).</summary>
		public static gnsim.RelayItem* construct(gnsim.RelayItem* item)
		{
			return item;
		}
	}
}
