/*
 * Declares Status and FacetType as bit-flag enums whose members can be OR-combined into one value.
 */
using System;

#pragma warning disable 1591

namespace GNavi.Core
{
    /// <summary>
    /// Defines all status values.
    /// </summary>
    [Flags]
    public enum Status
    {
        Exception = 0x200,
        /// <summary>
        /// The severity bits sit far above the category bits, so Error | Clash gives 0x40000400
        /// with no overlap.
        /// </summary>
        Error = 0x40000000,
        Warning = 0x20000000,
        Debug = 0x10000000,
        Information = 0x8000000,
        Fail = 2,
        NotInitialised = 128,
        Internal = 32,
        Interrupt = 64,
        Unsupported = 256,
        InvalidCall = 16,
        Memory = 4,
        Math = 8,
        IllegalCut = 0x4000,
        Clash = 1024,
        Gouge = 2048,
        Split = 4096,
        None = 0,
    }

    /// <summary>
    /// Defines every possible facet types.
    /// </summary>
    [Flags]
    public enum FacetType
    {
        /// <summary>
        /// Mixed is Inside | Outside (1 | 2), so HasFlag(Inside) is true for Mixed.
        /// </summary>
        Mixed = 3,
        Outside = 2,
        Inside = 1,
        None = 0,
    }
}
