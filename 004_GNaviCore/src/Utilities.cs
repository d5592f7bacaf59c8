using global::System;
using global::System.Collections;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;

namespace GNavi.Core {

/// <summary>
/// Sealed and has no members, so it holds no state.
/// </summary>
public sealed partial class Utilities
{
}

}
