/*
 * Reads and writes fixed-size point index records: a point name stored as UTF-8 in
 * BaseConfig.PointNameLength bytes padded with zeros, followed by four ints, FileName, Offset,
 * AchFileName and AchOffset, so each record takes PointNameLength + 16 bytes. ReadAll scans a
 * stream of back-to-back records into a dictionary keyed by point name, and WriteAll writes a list
 * in the same layout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Valvario.Common;
using System.IO;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// 访问记录
    /// </summary>
    public class PcwData
    {
        /// <summary>
        /// 点名
        /// </summary>
        string pointName;
        public string PointName
        {
            get { return pointName; }
            set { pointName = value; }
        }
        /// <summary>
        /// 文件名(集合)
        /// </summary>
        int fileName;
        public int FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        /// <summary>
        /// ACH文件名(集合)
        /// </summary>
        int achFileName;
        public int AchFileName
        {
            get { return achFileName; }
            set { achFileName = value; }
        }

        /// <summary>
        /// 偏移量
        /// </summary>
        int achOffset;
        public int AchOffset
        {
            get { return achOffset; }
            set { achOffset = value; }
        }

        /// <summary>
        /// 偏移量
        /// </summary>
        int offset;
        public int Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        /// <summary>
        /// 文件操作时的当前指针坐标
        /// </summary>
        long position;
        /// <summary>
        /// Set only by ReadOnly, to the record's start in the stream; it is never written into the
        /// record itself.
        /// </summary>
        public long Position
        {
            get { return position; }
            set { position = value; }
        }

        /// <summary>
        /// 长度
        /// </summary>
        public static int Length = BaseConfig.PointNameLength + 16;

        public static PcwData ReadOnly(Stream Stream)
        {
            PcwData vData = new PcwData();
            BinaryReader reader = new BinaryReader(Stream);
            // Captured before any bytes are read, so Position marks where this record begins.
            vData.Position = Stream.Position;
            byte[] bName =new byte[BaseConfig.PointNameLength];
            reader.Read(bName,0,bName.Length);
            // Removing every NUL strips the zero padding that WriteOnly adds; for example "P1"
            // stored as 'P', '1', 0, 0 and so on decodes back to "P1".
            vData.PointName = System.Text.Encoding.UTF8.GetString(bName).Replace("\0","");
            // The four ints follow in the same order WriteOnly uses: FileName, Offset,
            // AchFileName, AchOffset.
            vData.FileName = reader.ReadInt32();
            vData.Offset = reader.ReadInt32();
            vData.AchFileName = reader.ReadInt32();
            vData.AchOffset = reader.ReadInt32();
            return vData;
        }

        public static void WriteOnly(Stream Stream, PcwData Data)
        {
            BinaryWriter writer = new BinaryWriter(Stream);
            byte[] bName = System.Text.Encoding.UTF8.GetBytes(Data.PointName);
            // Array.Resize pads short names with zero bytes and cuts longer ones to exactly
            // PointNameLength bytes, keeping every record the same size; a null PointName makes
            // GetBytes throw.
            Array.Resize(ref bName, BaseConfig.PointNameLength);
            writer.Write(bName,0, bName.Length);
            writer.Write(Data.FileName);
            writer.Write(Data.Offset);
            writer.Write(Data.AchFileName);
            writer.Write(Data.AchOffset);
        }

        public static IDictionary<string,PcwData> ReadAll(Stream Stream)
        {
            Dictionary<string ,PcwData> DataList = new Dictionary<string,PcwData>();
             // CanSeek is checked because the loop reads Stream.Length; otherwise an empty
             // dictionary is returned.
             if (Stream.CanSeek)
            {
                // Stops once less than one whole record remains, leaving any shorter tail unread.
                while (Stream.Length - Stream.Position >= Length)
                {
                    PcwData vData = ReadOnly(Stream);
                    if (vData != null)
                    {
                        // On a duplicate name, the first record read wins and later ones are
                        // skipped.
                        if (!DataList.ContainsKey(vData.PointName))
                        {
                            DataList.Add(vData.PointName,vData);
                        }
                    }
                }
            }
             return DataList;
        }  
        public static void WriteAll(Stream Stream,IList<PcwData> Data)
        {
            // Writes in list order with no duplicate check, so a later ReadAll of the result keeps
            // only the first of any repeated name.
            foreach (PcwData vData in Data)
            {
                WriteOnly(Stream, vData);
            }
        }  
    }
}
