/*
 * Wraps a byte array for reading, with byte and bit positions that both start at zero. The static
 * constructor calls RenravanServer.Startup() first.
 */
using Valvario.Common;

namespace Valvario.MCCompress
{
    /// <summary>
    /// 二进制文件读取器
    /// </summary>
    public class ReadBitStream
    {
        private const int ValueMaxLength = 32;
        private int currentBitIndex = 0;
        private int currentByteIndex = 0;
        byte[] currentData = null;

        static ReadBitStream()
        {
            RenravanServer.Startup();
        }

        public ReadBitStream(byte[] data)
        {
            // Holds the caller's array reference, not a copy, so later changes by the caller show
            // through here.
            currentData = data;
            currentBitIndex = 0;
            currentByteIndex = 0;
        }
    }
}
