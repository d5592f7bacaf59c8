/*
 * Opaque value type marked as a native C++ class. Its static Assign takes two pointers but has an
 * empty body, leaving both operands unchanged.
 */
namespace std {

using global::System;
using global::System.Collections;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::Microsoft.VisualC;

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct NativeAssigner
{
	[SpecialName]
	public unsafe static void Assign(NativeAssigner* left, NativeAssigner* right)
	{
	}
}

}
