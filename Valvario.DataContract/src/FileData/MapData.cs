using System;
using System.IO;
using System.Text;
using Valvario.Common;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// One entry of a .MAP file: where the history of a point for a time span is stored (the file
    /// named by an integer and the offset of its HisData head).
    /// </summary>
    public class MapData
    {
        public static int Length = BaseConfig.PointNameLength + 16;

        public string PointName { get; set; }

        public int StartTime { get; set; }

        public int EndTime { get; set; }

        public int FileName { get; set; }

        public int FileOffset { get; set; }

        public static MapData ReadOnly(Stream Stream)
        {
            MapData data = new MapData();
            BinaryReader reader = new BinaryReader(Stream);
            data.PointName = Encoding.UTF8.GetString(reader.ReadBytes(BaseConfig.PointNameLength)).Replace("\0", "");
            data.StartTime = reader.ReadInt32();
            data.EndTime = reader.ReadInt32();
            data.FileName = reader.ReadInt32();
            data.FileOffset = reader.ReadInt32();
            return data;
        }

        public static void WriteOnly(Stream Stream, MapData Data)
        {
            BinaryWriter writer = new BinaryWriter(Stream);
            byte[] w = Encoding.UTF8.GetBytes(Data.PointName ?? string.Empty);
            Array.Resize(ref w, (int)BaseConfig.PointNameLength);
            writer.Write(w);
            writer.Write(Data.StartTime);
            writer.Write(Data.EndTime);
            writer.Write(Data.FileName);
            writer.Write(Data.FileOffset);
        }
    }
}
