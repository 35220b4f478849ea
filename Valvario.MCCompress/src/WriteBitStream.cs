/*
 * Sets up a BinaryWriter over an in-memory stream, beside a uint value and an index that both
 * start at zero. The static constructor calls RenravanServer.Startup() first.
 */
using System.IO;
using Valvario.Common;

namespace Valvario.MCCompress
{
    /// <summary>
    /// 二进制文件写入器 
    /// </summary>
    public class WriteBitStream
    {
        private const int ValueMaxLength = 32;

        private BinaryWriter binaryWrite;

        private uint currentValue = 0;

        private int currentIdx = 0;

        private MemoryStream outputStream = new MemoryStream();

        static WriteBitStream()
        {
            RenravanServer.Startup();
        }

        public WriteBitStream()
        {
            // The field initializer creates the MemoryStream before this body runs, so
            // outputStream is already non-null here.
            binaryWrite = new BinaryWriter(outputStream);
        } 
    }
}
