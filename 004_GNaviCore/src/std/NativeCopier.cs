/*
 * Native-marked value type whose Assign takes left and right pointers. Its empty body means a call
 * changes neither operand.
 */
namespace std {

using global::System;
using global::System.Collections;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::Microsoft.VisualC;

[NativeCppClass, DebugInfoInPDB, MiscellaneousBits(64)]
internal struct NativeCopier
{
	[SpecialName]
	public unsafe static void Assign(NativeCopier* left, NativeCopier* right)
	{
	}
}

}
