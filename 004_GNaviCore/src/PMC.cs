using System;

#pragma warning disable 1591

namespace GNavi.Core
{
    /// <summary>
    /// Contains all possible additonal information length types.
    /// </summary>
    public enum RelayItemDataType : int
    {
        /// <summary>
        /// The value selects the size of an item: one byte, a word or a long.
        /// </summary>
        Byte = 0,
        Word = 1,
        Long = 2,
    }

    /// <summary>
    /// Contains all possible address types.
    /// </summary>
    public enum RelayItemAddressType : int
    {
        /// <summary>
        /// The values run 0 to 12 but are listed out of order (T is 6, K is 7). Each address letter
        /// must keep its number.
        /// </summary>
        G = 0,
        F = 1,
        Y = 2,
        X = 3,
        A = 4,
        R = 5,
        C = 8,
        D = 9,
        M = 10,
        N = 11,
        K = 7,
        T = 6,
        E = 12,
    }

#pragma warning restore 1591
}
