namespace Valvario.HIS
{
    /// <summary>
    /// Hex　转　Byte数组
    /// </summary>
    class Hex
    {
        /// <summary>
        /// Digit table used for converting between hex text and byte arrays.
        /// </summary>
        private static char[] hexDigits;
    }
}
