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
    }
}
