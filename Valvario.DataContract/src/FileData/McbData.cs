/*
 * Represents one point's current value and converts it to and from fixed-width binary records. A
 * full record is the zero-padded UTF-8 name, an Int32 time, a Double value, a state byte, and then
 * the padded description and unit, totalling Length bytes. The network record stops after the
 * value and totals NetWorkLength bytes. The bulk readers and writers call the single-record
 * ReadOnly/WriteOnly or ReadNetWorkOnly/WriteNetWorkOnly once per record, and some first cut the
 * input into record-sized buffers. ServiceDirName and BindingName look up the point's rule in
 * BaseConfig on every access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;

using Valvario.Common;

namespace Valvario.DataContract.FileData
{
    [DataContract()]
    public class McbData
    {
        [DataMember()]
        public string PointName { get; set; }

        [DataMember()]
        public double PointValue { get; set; }

        /// <summary>
        /// Returns the same value as BindingName, which is the rule's point name and not the stored
        /// PointName.
        /// </summary>
        public string ShortPointName
        {
            get { return BindingName; }
        }

        [DataMember()]
        public int PointTime { get; set; }

        /// <summary>
        /// Computed from PointTime through BaseConfig.GetSystemTime on each read, and not
        /// serialized.
        /// </summary>
        public DateTime Time { get { return BaseConfig.GetSystemTime(PointTime); } }


        public string ServiceDirName
        {
            get
            {
                PointRule pr = BaseConfig.GetPointRule(PointName);
                // Joins the rule's service and directory names with a dot, so service S and
                // directory D give "S.D".
                return string.Format("{0}.{1}", pr.ServiceName, pr.DirName);
            }
        }

        public string BindingName
        {
            get { return BaseConfig.GetPointRule(PointName).PointName; }
        }

        public PointValueState State
        {
            // Enum.ToObject does not check the byte against the defined members, so an unknown
            // state byte still yields a PointValueState holding that number.
            get { return (PointValueState)Enum.ToObject(typeof(PointValueState), this.PointState); }
        }

        [DataMember()]
        public byte PointState { get; set; }

        [DataMember()]
        public string PointDescribe { get; set; }

        [DataMember()]
        public string PointUnit { get; set; }

        /// <summary>
        /// Byte size of one full record: the name, 8 for the Double, 4 for the Int32 time, 1 for
        /// the state, then the description and unit. Static initialisers run once, so these sizes
        /// keep the BaseConfig lengths in force when the type was first used.
        /// </summary>
        public static int Length = BaseConfig.PointNameLength + 8 + 4 + 1 + BaseConfig.PointDescribeLength + BaseConfig.PointUnitLength;

        /// <summary>
        /// Network record size: the name plus the Int32 time and the Double value only.
        /// </summary>
        public static int NetWorkLength = BaseConfig.PointNameLength + 8 + 4;


        /// <summary>
        /// Stream offset where this record started; it is not part of the data contract.
        /// </summary>
        public long Position { get; set; }


        /// <summary>
        /// Synchronized takes the instance lock, so two concurrent SetNewData calls cannot
        /// interleave their time, value and state writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void SetNewData(int newTime, double newValue, byte newState)
        {
            this.PointTime = newTime;
            this.PointValue = newValue;
            this.PointState = newState;
        }


        public static McbData ReadNetWorkOnly(Stream Stream)
        {
            McbData dm = new McbData();
            // The reader is left undisposed, because disposing it would close the caller's stream.
            BinaryReader br = new BinaryReader(Stream);
            // Position is read without a CanSeek check, so this method expects a seekable stream;
            // ReadNetWorkAll and ReadNetWorkNext meet this by passing a MemoryStream.
            dm.Position = Stream.Position;
            byte[] namebuff = new byte[BaseConfig.PointNameLength];
            br.Read(namebuff, 0, namebuff.Length);
            // Zero padding is removed after decoding, so zero bytes inside the name are removed as
            // well.
            dm.PointName = Encoding.UTF8.GetString(namebuff).Replace("\0", "");
            dm.PointTime = br.ReadInt32();
            dm.PointValue = br.ReadDouble();
            return dm;
        }

        public static McbData ReadOnly(Stream Stream)
        {
            McbData dm = new McbData();
            BinaryReader br = new BinaryReader(Stream);
            // Non-seekable streams are accepted, and Position then stays 0.
            if (Stream.CanSeek)
            {
                dm.Position = Stream.Position;
            }
            byte[] namebuff = new byte[BaseConfig.PointNameLength];
            br.Read(namebuff, 0, namebuff.Length);
            dm.PointName = Encoding.UTF8.GetString(namebuff).Replace("\0", "");
            dm.PointTime = br.ReadInt32();
            dm.PointValue = br.ReadDouble();
            dm.PointState = br.ReadByte();

            namebuff = new byte[BaseConfig.PointDescribeLength];
            br.Read(namebuff, 0, namebuff.Length);
            dm.PointDescribe = Encoding.UTF8.GetString(namebuff).Replace("\0", "");

            namebuff = new byte[BaseConfig.PointUnitLength];
            br.Read(namebuff, 0, namebuff.Length);
            dm.PointUnit = Encoding.UTF8.GetString(namebuff).Replace("\0", "");

            return dm;
        }

        public static void WriteOnly(Stream Stream, McbData Data)
        {
            BinaryWriter bw = new BinaryWriter(Stream);
            byte[] w = Encoding.UTF8.GetBytes(Data.PointName);
            // Resize cuts a longer UTF-8 name to the fixed width or pads a shorter one with zeros,
            // which keeps every record the same size. A null PointName makes GetBytes throw.
            Array.Resize(ref w, (int)BaseConfig.PointNameLength);

            bw.Write(w);
            bw.Write(Data.PointTime);
            bw.Write(Data.PointValue);
            bw.Write(Data.PointState);

            // A null description or unit is written as an all-zero field.
            w = Encoding.UTF8.GetBytes(Data.PointDescribe ?? string.Empty);
            Array.Resize(ref w, (int)BaseConfig.PointDescribeLength);
            bw.Write(w);

            w = Encoding.UTF8.GetBytes(Data.PointUnit ?? string.Empty);
            Array.Resize(ref w, (int)BaseConfig.PointUnitLength);
            bw.Write(w);
        }

        public static void WriteNetWorkOnly(Stream Stream, McbData Data)
        {
            BinaryWriter bw = new BinaryWriter(Stream);
            byte[] w = Encoding.UTF8.GetBytes(Data.PointName);
            Array.Resize(ref w, (int)BaseConfig.PointNameLength);

            bw.Write(w);
            bw.Write(Data.PointTime);
            bw.Write(Data.PointValue);
        }

        /// <summary>
        /// Reads full records until ReadOnly throws, for example at end of stream. The record that
        /// failed is dropped and the exception is swallowed.
        /// </summary>
        public static IList<McbData> ReadAll(Stream Stream)
        {
            List<McbData> dm = new List<McbData>();
            bool isFaile = false;
            do
            {
                try
                {
                    dm.Add(McbData.ReadOnly(Stream));
                }
                catch
                {
                    isFaile = true;
                }
            } while (isFaile == false);
            return dm;
        }

        /// <summary>
        /// Stream.Read may return fewer bytes than asked for, so this loops until the buffer is
        /// full or Read returns 0, and returns the number of bytes actually filled.
        /// </summary>
        private static int ReadFull(Stream Stream, byte[] buff)
        {
            int total = 0;
            int n;
            while (total < buff.Length && (n = Stream.Read(buff, total, buff.Length - total)) > 0)
            {
                total += n;
            }
            return total;
        }

        public static IList<McbData> ReadNetWorkAll(Stream Stream)
        {
            List<McbData> dm = new List<McbData>();
            byte[] buff = new byte[McbData.NetWorkLength];
            int flag = ReadFull(Stream, buff);
            // A short final chunk ends the loop and its bytes are ignored; if NetWorkLength were
            // 44, 100 input bytes would yield two records.
            while (flag == McbData.NetWorkLength)
            {
                // The buffer is reused, but the parsed name and numbers are copied into the new
                // object, so the next fill does not alter earlier records.
                using (MemoryStream ms = new MemoryStream(buff))
                {
                    McbData d = McbData.ReadNetWorkOnly(ms);
                    dm.Add(d);
                }
                flag = ReadFull(Stream, buff);
            }
            return dm;
        }

        public static McbData ReadNetWorkNext(Stream Stream)
        {
            McbData dm = new McbData();
            byte[] buff = new byte[McbData.NetWorkLength];
            // Uses a single Read call; anything short of NetWorkLength bytes returns null.
            int flag = Stream.Read(buff, 0, buff.Length);
            if (flag == buff.Length)
            {
                using (MemoryStream ms = new MemoryStream(buff))
                {
                    dm = McbData.ReadNetWorkOnly(ms);
                }
            }
            else
            {
                dm = null;
            }
            return dm;
        }

        public static IDictionary<string, McbData> ReadAllKeyValue(Stream Stream)
        {
            Dictionary<string, McbData> dmHash = new Dictionary<string, McbData>();
            byte[] buff = new byte[McbData.Length];
            int flag = Stream.Read(buff, 0, buff.Length);
            while (flag == McbData.Length)
            {
                using (MemoryStream ms = new MemoryStream(buff))
                {
                    McbData d = McbData.ReadOnly(ms);
                    // The first record for a name wins, and later records with the same name are
                    // skipped.
                    if (!dmHash.ContainsKey(d.PointName))
                    {
                        dmHash.Add(d.PointName, d);
                    }
                }
                flag = Stream.Read(buff, 0, buff.Length);
            }
            return dmHash;
        }

        public static void WriteNetWorkAll(Stream Stream, IList<McbData> Data)
        {
            foreach (McbData dm in Data)
            {
                McbData.WriteNetWorkOnly(Stream, dm);
            }
            // Rewinds after writing so the caller can read the records back from the start; this
            // needs a seekable stream.
            Stream.Position = 0;
        }
        public static void WriteAll(Stream Stream, IList<McbData> Data)
        {
            foreach (McbData dm in Data)
            {
                McbData.WriteOnly(Stream, dm);
            }
            Stream.Position = 0;
        }

        public static void WriteText(StreamWriter Stream, IList<McbData> Data)
        {
            string fs = "{0}\t{1}\t{2}\t{3}\t{4}\t{5}";
            // Header row of six tab-separated column titles, one for each field written per record
            // below.
            Stream.WriteLine(string.Format(fs, "点名称", "点描述", "时间戳", "值", "值态", "单位"));
            foreach (McbData dm in Data)
            {
                // Time uses DateTime's default formatting, and State prints the enum name or its
                // number.
                Stream.WriteLine(string.Format(fs, dm.PointName,dm.PointDescribe,dm.Time,dm.PointValue,dm.State,dm.PointUnit));
            }
        }

    }
}
