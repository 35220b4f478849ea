using System.Security.Cryptography;

namespace Valvario.DDM
{
    class Hex
    {
        /// <summary>
        /// Uppercase digits, so any text built from this table comes out as uppercase hex.
        /// </summary>
        private static char[] hexDigits = { 
                                        '0', '1', '2', '3', '4', '5', '6', '7',   
                                        '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'
                                      };

        /// <summary>
        /// The first length bytes of data as hex text (two digits a byte); empty for length &lt;= 0.
        /// </summary>
        internal static string ToHexString(byte[] data, int length)
        {
            char[] text = new char[System.Math.Max(length, 0) * 2];
            for (int i = 0; i < text.Length / 2; i++)
            {
                text[i * 2] = hexDigits[data[i] >> 4];
                text[i * 2 + 1] = hexDigits[data[i] & 0x0F];
            }
            return new string(text);
        }
    }
}
