namespace GNavi.Utilities
{
    /// <summary>
    /// Win32 のマクロに相当するメソッドです。
    /// </summary>
    static internal class NativeMethods
    {
        /// <summary>
        /// LOWORD: the low-order 16 bits of the value.
        /// </summary>
        public static int LOWORD(int value)
        {
            return value & 0xFFFF;
        }
    }
}
