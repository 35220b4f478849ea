/*
 * Reads and writes fixed-layout binary history records that link to one another through previous
 * and next pointers, each pointer being a file number plus a byte offset. The main layout is 44
 * bytes in this order: PrevDataFile, PrevDataOffset, NextDataFile, NextDataOffset, BodySize and
 * Time as ints at bytes 0 to 23, Value as a double at 24, LasTime as an int at 32 and LasValue as
 * a double at 36. The ach variant replaces the last two fields with a single Vers byte, giving 33
 * bytes. The instance Update methods patch single fields in place, using Position as the record
 * start, while the static methods serialize whole records to a stream or through HisWorkContract;
 * ReadAll and WriteAll handle MapData lists rather than HisData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valvario.Common;
using System.IO;
using System.Runtime.Serialization;
using Valvario.DataContract.Service;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// 访问记录
    /// </summary>
    [Serializable]
    [DataContract]
    public class HisData 
    {
        /// <summary>
        /// 长度
        /// </summary>
        public static int Length = 44;

        /// <summary>
        /// 前指针
        /// </summary>
        [DataMember]
        public int PrevDataFile = 0;

        /// <summary>
        /// 前指针
        /// </summary>
        [DataMember]
        public int PrevDataOffset = 0;

        /// <summary>
        /// 后指针
        /// </summary>
        [DataMember]
        public int NextDataFile = 0;

        /// <summary>
        /// 后指针
        /// </summary>
        [DataMember]
        public int NextDataOffset = 0;

        /// <summary>
        /// 本数据长度
        /// </summary>
        [DataMember]
        public int BodySize = 0;

        /// <summary>
        /// 当前值
        /// </summary>
        [DataMember]
        public double Value = 0d;

        /// <summary>
        /// 当前时间
        /// </summary>
        [DataMember]
        public int Time = 0;

        /// <summary>
        /// 上一值
        /// </summary>
        [DataMember]
        public double LasValue = 0d;

        /// <summary>
        /// 上一时间
        /// </summary>
        [DataMember]
        public int LasTime = 0;

        /// <summary>
        /// HIS文件格式版本
        /// </summary>
        [DataMember]
        public Byte Vers
        {
            get;
            set;
        }

        /// <summary>
        /// Byte offset of this record's start in its stream; the readers here do not set it, so a
        /// caller must assign it before calling any instance Update method, since those methods add
        /// field offsets to it.
        /// </summary>
        [DataMember]
        public long Position
        {
            get;
            set;
        }

        /// <summary>
        /// 更新前指针
        /// </summary>
        public void UpdatePrelink(Stream Stream)
        {
            // Overwrites only bytes 0 to 7 of the record, the previous-link pair, and leaves the
            // rest untouched; setting Position requires a seekable stream.
            Stream.Position = this.Position;
            BinaryWriter writer = new BinaryWriter(Stream);
            writer.Write(this.PrevDataFile);
            writer.Write(this.PrevDataOffset);
        }
        /// <summary>
        /// 更新后指针
        /// </summary>
        public void UpdateNextlink(Stream Stream)
        {
            // Adding 8 skips the previous-link pair, so the two ints land on NextDataFile and
            // NextDataOffset at bytes 8 to 15.
            Stream.Position = this.Position + 8;
            BinaryWriter writer = new BinaryWriter(Stream);
            writer.Write(this.NextDataFile);
            writer.Write(this.NextDataOffset);
        }
        /// <summary>
        /// 更新当前值
        /// </summary>
        public void UpdateLasValue(Stream Stream)
        {
            // 32 is five ints plus Time (6 × 4 = 24) plus the 8-byte Value; LasTime is written
            // before LasValue to match the read order.
            Stream.Position = this.Position + 32;
            BinaryWriter writer = new BinaryWriter(Stream);
            writer.Write(this.LasTime);
            writer.Write(this.LasValue);
        }
        public void UpdateSize(Stream Stream)
        {
            // BodySize follows the four link ints, at 4 × 4 = 16.
            Stream.Position = this.Position + 16;
            BinaryWriter writer = new BinaryWriter(Stream);
            writer.Write(this.BodySize);
        }

        /// <summary>
        /// Consumes the 44-byte main layout from the stream's current position; Vers and Position
        /// keep their defaults, and a stream that ends early makes the reader throw.
        /// </summary>
        public static HisData ReadOnly(Stream memStream)  
        {
            HisData vData = new HisData();
            BinaryReader reader = new BinaryReader(memStream);
            vData.PrevDataFile = reader.ReadInt32();
            vData.PrevDataOffset = reader.ReadInt32();
            vData.NextDataFile = reader.ReadInt32();
            vData.NextDataOffset = reader.ReadInt32();
            vData.BodySize = reader.ReadInt32();
            vData.Time = reader.ReadInt32();
            vData.Value = reader.ReadDouble();
            vData.LasTime = reader.ReadInt32();
            vData.LasValue = reader.ReadDouble();
            return vData;
        }

        /// <summary>
        /// Reads the 33-byte ach layout: the same first 32 bytes as ReadOnly, then one Vers byte in
        /// place of LasTime and LasValue, which stay 0.
        /// </summary>
        public static HisData ReadAchOnly(Stream memStream)
        {
            HisData vData = new HisData();
            BinaryReader reader = new BinaryReader(memStream);
            vData.PrevDataFile = reader.ReadInt32();
            vData.PrevDataOffset = reader.ReadInt32();
            vData.NextDataFile = reader.ReadInt32();
            vData.NextDataOffset = reader.ReadInt32();
            vData.BodySize = reader.ReadInt32();
            vData.Time = reader.ReadInt32();
            vData.Value = reader.ReadDouble();
            vData.Vers = reader.ReadByte();
            return vData;
        }
        /// <summary>
        /// Mirror of ReadAchOnly: writes the same 33 bytes at the current stream position.
        /// </summary>
        public static void WriteAchOnly(Stream Stream, HisData Data)
        {
            BinaryWriter writer = new BinaryWriter(Stream);
            writer.Write(Data.PrevDataFile);
            writer.Write(Data.PrevDataOffset);
            writer.Write(Data.NextDataFile);
            writer.Write(Data.NextDataOffset);
            writer.Write(Data.BodySize);
            writer.Write(Data.Time);
            writer.Write(Data.Value);
            writer.Write(Data.Vers);
        }
        /// <summary>
        /// Fetches Length bytes at offset through fileWork and parses them with the stream
        /// overload, so a buffer shorter than 44 bytes makes the reader throw at end of stream.
        /// </summary>
        public static HisData ReadOnly(HisWorkContract fileWork, int offset)
        {
            byte[] b = fileWork.Read(offset, HisData.Length);
            MemoryStream Stream = new MemoryStream(b){Position = 0 };
            return ReadOnly(Stream);
        }
        public static void WriteOnly(Stream Stream, HisData Data)
        {
            byte[] b = WriteOnly(Data);
            // The record is built in memory first and reaches the stream only when its size equals
            // Length; otherwise nothing is written and no error is raised.
            if (b != null && b.Length == HisData.Length)
            {
                Stream.Write(b, 0, b.Length);
            }
        }
        /// <summary>
        /// 更新前指针
        /// </summary>
        public static void UpdatePreLink(Stream Stream, int LasFileName, int LasOffset, int UpOffset)
        {
            // Writes a previous-link pair at an absolute offset without a HisData instance; when
            // UpOffset is a record start, the two ints fill PrevDataFile and PrevDataOffset.
            Stream.Position = UpOffset;
            BinaryWriter writer = new BinaryWriter(Stream);
            writer.Write(LasFileName);
            writer.Write(LasOffset);
        }
        /// <summary>
        /// 写入实时数据
        /// </summary>
        private static byte[] WriteOnly(HisData Data)
        {
            // The field order here must stay in step with ReadOnly and with the offsets used by
            // the Update methods, or patched fields would land on the wrong bytes.
            MemoryStream memStream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(memStream);
            writer.Write(Data.PrevDataFile);
            writer.Write(Data.PrevDataOffset);
            writer.Write(Data.NextDataFile);
            writer.Write(Data.NextDataOffset);
            writer.Write(Data.BodySize);
            writer.Write(Data.Time);
            writer.Write(Data.Value);
            writer.Write(Data.LasTime);
            writer.Write(Data.LasValue);
            return memStream.ToArray();
        }
        /// <summary>
        /// 写入指定偏移量
        /// </summary>
        public static void WriteOnly(HisWorkContract filework, HisData Data,int offset)
        {
            // Applies the same size check as the stream overload, then hands the whole buffer to
            // fileWork.Write at offset.
            byte[] b = WriteOnly(Data);
            if (b != null && b.Length == HisData.Length)
            {
                filework.Write(b,offset,b.Length);
            }
        }

        public static IList<MapData> ReadAll(Stream Stream)
        {
            List<MapData> DataList = new List<MapData>();
            // An unreadable stream yields an empty list.
            if (Stream.CanRead)
            {
                // Reads whole MapData records only while at least MapData.Length bytes remain
                // after the current position, so a shorter tail is left unread.
                while (Stream.Length - Stream.Position >= MapData.Length)
                {
                    DataList.Add(MapData.ReadOnly(Stream));
                }
            }
            return DataList;
        }  
        public static void WriteAll(Stream Stream,IList<MapData> Data)
        {
            // Records are written back to back in list order, starting at the current position.
            foreach (MapData vData in Data)
            {
                MapData.WriteOnly(Stream, vData);
            }
        }
    }
}
