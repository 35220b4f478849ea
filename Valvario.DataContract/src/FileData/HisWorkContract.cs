namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// Random access to one history file: HisData heads and packed HisRowData bodies are read and
    /// written at byte offsets through it.
    /// </summary>
    public abstract class HisWorkContract
    {
        /// <summary>Reads length bytes at offset of the file.</summary>
        public abstract byte[] Read(int offset, int length);

        /// <summary>Writes the first length bytes of data at offset of the file.</summary>
        public abstract void Write(byte[] data, int offset, int length);
    }
}
