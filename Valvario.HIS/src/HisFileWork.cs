using System.IO;
using Valvario.DataContract.FileData;

namespace Valvario.HIS
{
    /// <summary>
    /// One history file (Data\RTDBS\NNNNNN.DAT) open for random access by offset.
    /// </summary>
    public class HisFileWork : HisWorkContract
    {
        private readonly FileStream file;

        public HisFileWork(string path)
        {
            // OpenOrCreate starts an empty file when none exists; FileShare.Read lets other
            // readers open the file while this instance holds write access.
            file = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read);
        }

        public long Length { get { return file.Length; } set { file.SetLength(value); } }

        public override byte[] Read(int offset, int length)
        {
            byte[] data = new byte[length];
            file.Position = offset;
            // One Read may return fewer bytes than asked, so it loops. It stops at end of file,
            // leaving the rest of the result zero.
            for (int read = 0, n; read < length && (n = file.Read(data, read, length - read)) > 0; read += n) { }
            return data;
        }

        public override void Write(byte[] data, int offset, int length)
        {
            file.Position = offset;
            file.Write(data, 0, length);
            // Flushed on every write, so nothing stays buffered in this FileStream between calls.
            file.Flush();
        }
    }
}
