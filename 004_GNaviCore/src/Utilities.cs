using global::System;
using global::System.Collections;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;

namespace GNavi.Core {

/// <summary>
/// Sealed; holds no state (its members, in UtilitiesNative.cs, are static).
/// </summary>
public sealed partial class Utilities
{
}

}
