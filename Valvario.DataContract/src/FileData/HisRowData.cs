/*
 * Reads and writes history samples in two binary layouts: fixed-width records (zero-padded UTF-8
 * name, Int32 time, double value, state byte, with variants dropping the name or the name and
 * time) and a compressed body where each row after a base row held in a HisData header is stored
 * as differences from the row before. WriteOnly and the header-taking WriteAll overloads encode
 * through DisposalValue; ReadOnly with a previous row and ReadAll with a header decode through
 * UnDisposalValue. While writing, the running base is the header's LasTime and LasValue; while
 * reading, it is the previously decoded row, so rows must be decoded in stored order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Valvario.Common;
using System.Runtime.Serialization;
using System.IO;
using System.Globalization;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// One history sample. In the fixed-width layout its fields appear in the order name
    /// (zero-padded UTF-8 of BaseConfig.PointNameLength bytes), Int32 time, double value, state
    /// byte; the compressed layout keeps only time and value deltas and the state.
    /// </summary>
    [Serializable]
    [DataContract]
    /// <summary>
    /// 历史行数据
    /// </summary>
    public class HisRowData
    {
        /// <summary>
        /// Size in bytes of one fixed-width record: the name field plus 4 for the time, 8 for the
        /// value and 1 for the state. If the name field were 32 bytes a record would take 45.
        /// </summary>
        public static int Length = (int)BaseConfig.PointNameLength + 13;
        /// <summary>
        /// Readers strip every '\0' after decoding, so padding is removed and any embedded zero
        /// characters are lost too.
        /// </summary>
        [DataMember]
        public string PointName = string.Empty;
        /// <summary>
        /// Integer time converted to DateTime by BaseConfig.GetSystemTime; the compressed format
        /// stores differences of it, which must be positive for a row to be encoded.
        /// </summary>
        [DataMember]
        public int PointTime = 0;
        /// <summary>
        /// Cast to PointValueState by State; the compressed format keeps 3 bits of it, so only 0-7
        /// round-trip and larger values decode as 0.
        /// </summary>
        [DataMember]
        public byte PointState = 0;
        public DateTime Time
        {
            get
            {
                // Converted on every access; nothing is cached.
                return BaseConfig.GetSystemTime(PointTime);
            }
        }
        public PointValueState State
        {
            get
            {
                // Enum.ToObject does not check the value, so a byte outside the defined members
                // yields an unnamed PointValueState number instead of an exception.
                return (PointValueState)System.Enum.ToObject(typeof(PointValueState), PointState);
            }
        }
        private double eq;
        [DataMember]
        public double PointValue
        {
            get { return eq; }
            set { eq = value; }
        }
        #region 特定空间读取HisRowData数据
        /// <summary>
        /// disposalValue设置数据类型
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="preData"></param>
        /// <returns></returns>
        public static HisRowData ReadOnly(Stream Stream, HisRowData preData)
        {
            // Decodes one compressed row; preData must be the row decoded just before it, or the
            // header's base row, because the stored time and value are differences from it.
            HisRowData data = UnDisposalValue(Stream, preData);
            return data;
        }
        /// <summary>
        /// disposalValue未设置数据类型
        /// </summary>
        /// <param name="Stream"></param>
        /// <returns></returns>
        public static HisRowData ReadOnly(Stream Stream)
        {
            HisRowData data = new HisRowData();
            // Reads one fixed-width record at the current position; the BinaryReader is not
            // disposed, so the stream stays open.
            BinaryReader reader = new BinaryReader(Stream);
            byte[] Key = new byte[BaseConfig.PointNameLength];
            reader.Read(Key, 0, Key.Length);
            // Removing '\0' undoes the zero padding WriteAll adds to short names.
            data.PointName = Encoding.UTF8.GetString(Key).Replace("\0", "");
            data.PointTime = reader.ReadInt32();
            data.PointValue = reader.ReadDouble();
            data.PointState = reader.ReadByte();
            return data;
        }
        /// <summary>
        /// 写入单个历史数据
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="headData"></param>
        /// <param name="Data"></param>
        public static void WriteOnly(Stream Stream, HisData headData, HisRowData Data)
        {
            // DisposalValue encodes against headData.LasTime and LasValue and returns null when
            // the time does not advance; then nothing is written. This method does not update
            // LasTime or LasValue, so consecutive calls all encode against the same base.
            byte[] value = DisposalValue(headData, Data);
            if (value != null)
                Stream.Write(value, 0, value.Length);
        }
        /// <summary>
        /// 首行设置位数后解析所有历史数据
        /// </summary>
        /// <param name="Stream"></param>
        /// <returns></returns>
        public static IList<HisRowData> ReadAllNoName(Stream Stream)
        {
            IList<HisRowData> list = new List<HisRowData>();
            BinaryReader reader = new BinaryReader(Stream);
            // 13 bytes per row: Int32 time, double value, state byte; PointName stays empty.
            int Disposallength = Length - (int)BaseConfig.PointNameLength;
            // Stops when less than a full row remains, so trailing partial bytes are left unread;
            // Stream.Length requires a seekable stream.
            while (Stream.Length - Stream.Position >= Disposallength)
            {
                HisRowData data = new HisRowData();
                data.PointTime = reader.ReadInt32();
                data.PointValue = reader.ReadDouble();
                data.PointState = reader.ReadByte();
                list.Add(data);
            }
            return list;
        }
        /// <summary>
        ///  首行设置位数后解析所有历史数据
        /// </summary>
        /// <param name="Stream"></param>
        /// <returns></returns>
        public static IList<HisRowData> ReadAll_NoName_NoTime(Stream Stream)
        {
            IList<HisRowData> list = new List<HisRowData>();
            BinaryReader reader = new BinaryReader(Stream);
            // 9 bytes per row: double value and state byte; PointTime stays 0 on every returned
            // row.
            int Disposallength = Length - (int)BaseConfig.PointNameLength - 4;
            while (Stream.Length - Stream.Position >= Disposallength)
            {
                HisRowData data = new HisRowData();
                data.PointValue = reader.ReadDouble();
                data.PointState = reader.ReadByte();
                list.Add(data);
            }
            return list;
        }
        #endregion
        #region 写入数据
        /// <summary>
        /// 写入所有历史数据
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        public static void WriteAllNoName(Stream Stream, IList<HisRowData> Data)
        {
            // Writes the 13-byte rows ReadAllNoName reads.
            BinaryWriter writer = new BinaryWriter(Stream);
            foreach (HisRowData data in Data)
            {
                writer.Write(data.PointTime);
                writer.Write(data.PointValue);
                writer.Write(data.PointState);
            }
            // Rewinds to offset 0, not to where writing began; setting Position needs a seekable
            // stream.
            Stream.Position = 0;
        }
        /// <summary>
        /// 写入所有历史数据
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        public static void WriteAll_NoName_NoTime(Stream Stream, IList<HisRowData> Data)
        {
            // Writes the 9-byte rows ReadAll_NoName_NoTime reads; PointTime is not stored.
            BinaryWriter writer = new BinaryWriter(Stream);
            foreach (HisRowData data in Data)
            {
                writer.Write(data.PointValue);
                writer.Write(data.PointState);
            }
            Stream.Position = 0;
        }
        /// <summary>
        /// 写入所有历史数据（含点名）
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        public static void WriteAll(Stream Stream, IList<HisRowData> Data)
        {
            BinaryWriter writer = new BinaryWriter(Stream);
            byte[] Key;
            foreach (HisRowData data in Data)
            {
                // Array.Resize truncates a longer name and zero-fills a shorter one to exactly
                // PointNameLength bytes; truncation counts bytes, so it can split a multi-byte
                // UTF-8 character.
                Key = Encoding.UTF8.GetBytes(data.PointName);
                Array.Resize<byte>(ref Key, (int)BaseConfig.PointNameLength);
                writer.Write(Key);
                writer.Write(data.PointTime);
                writer.Write(data.PointValue);
                writer.Write(data.PointState);
            }
            // Same rewind to 0 as WriteAllNoName.
            Stream.Position = 0;
        }
        #endregion
        #region 读取数据HisRowData
        /// <summary>
        /// 解析所有历史数据
        /// </summary>
        /// <param name="Stream"></param>
        /// <returns></returns>
        public static Dictionary<string, List<HisRowData>> ReadAllKeyValue(Stream Stream)
        {
            Dictionary<string, List<HisRowData>> list = new Dictionary<string, List<HisRowData>>();
            BinaryReader reader = new BinaryReader(Stream);
            // Length and Position need seeking, so a non-seekable stream yields an empty
            // dictionary rather than an exception.
            if (Stream.CanSeek)
            {
                while ((Stream.Length - Stream.Position) >= HisRowData.Length)
                {
                    HisRowData data = new HisRowData();
                    byte[] Key = new byte[BaseConfig.PointNameLength];
                    reader.Read(Key, 0, Key.Length);
                    data.PointName = Encoding.UTF8.GetString(Key).Replace("\0", "");
                    data.PointTime = reader.ReadInt32();
                    data.PointValue = reader.ReadDouble();
                    data.PointState = reader.ReadByte();
                    // Groups rows by name; each list keeps the order its rows have in the stream.
                    if (!list.ContainsKey(data.PointName))
                    {
                        list.Add(data.PointName, new List<HisRowData>());
                    }
                    list[data.PointName].Add(data);
                }
            }
            return list;
        }
        /// <summary>
        /// 解析所有历史数据
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="isDisposal"></param>
        /// <returns></returns>
        public static IList<HisRowData> ReadAll(Stream Stream, bool isDisposal)
        {
            if (isDisposal)
            {
                // The stream must start with a HisData header; the body is then read from wherever
                // HisData.ReadOnly leaves the stream.
                HisData head = HisData.ReadOnly(Stream);
                return ReadAll(Stream, head);
            }
            else
            {
                IList<HisRowData> list = new List<HisRowData>();
                BinaryReader reader = new BinaryReader(Stream);
                // Plain fixed-width records with names; a non-seekable stream returns an empty
                // list.
                if (Stream.CanSeek)
                {
                    while ((Stream.Length - Stream.Position) >= HisRowData.Length)
                    {
                        HisRowData data = new HisRowData();
                        byte[] Key = new byte[BaseConfig.PointNameLength];
                        reader.Read(Key, 0, Key.Length);
                        data.PointName = Encoding.UTF8.GetString(Key).Replace("\0", "");
                        data.PointTime = reader.ReadInt32();
                        data.PointValue = reader.ReadDouble();
                        data.PointState = reader.ReadByte();
                        list.Add(data);
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// 首行设置位数后解析所有历史数据
        /// </summary>
        /// <param name="Stream"></param>
        /// <returns></returns>
        public static IList<HisRowData> ReadAll(Stream Stream, HisData headData)
        {
            List<HisRowData> list = new List<HisRowData>();
            // Body start; BodySize is counted in bytes from here.
            int index = (int)Stream.Position;
            // The base sample lives in the header, not the body, so it is rebuilt here as the
            // first row with state 1, the OK member of PointValueState.
            HisRowData headrow = new HisRowData();
            headrow.PointState = 1;
            headrow.PointTime = headData.Time;
            headrow.PointValue = headData.Value;
            list.Add(headrow);
            // Each decoded row becomes the base for the next, mirroring the encoder, which
            // advances LasTime and LasValue after every row it writes; decoding stops once
            // BodySize bytes have been consumed.
            while (Stream.Position - index < headData.BodySize)
            {
                headrow = UnDisposalValue(Stream, headrow);
                list.Add(headrow);
            }
            return list;
        }
        #endregion
        #region 屏蔽数据
        /// <summary>
        /// 压缩点位值
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static List<HisRowData> WriteAll(HisWorkContract filework, HisData headData, IList<HisRowData> Data, int offset)
        {
            // Capacity for the body is HisRowSize times GetMaxHisRowCount minus HisData.Length.
            // headData is changed in place (BodySize, LasTime, LasValue, and on an empty header
            // Time and Value); only the new body bytes are passed to filework.Write, with offset
            // passed through unchanged, and the rows that did not fit are returned.
            byte[] bodyByte = null;
            //修改头文件信息
            List<HisRowData> ret_list = HisRowData.WriteAll(BaseConfig.HisRowSize * BaseConfig.GetMaxHisRowCount - HisData.Length, headData, Data, out bodyByte);
            if (bodyByte != null && bodyByte.Length > 0)
            {
                //加载到文件中
                filework.Write(bodyByte, offset, bodyByte.Length);
            }
            return ret_list;
        }
        /// <summary>
        /// Encodes rows into a memory buffer until the body would reach cakeSize. Size starts at
        /// head.BodySize, so each call appends to the existing body, and the returned list holds
        /// every row from the first that did not fit onward, in input order.
        /// </summary>
        private static List<HisRowData> WriteAll(int cakeSize, HisData head, IList<HisRowData> data, out byte[] rebody)
        {
            MemoryStream chche = new MemoryStream();
            int Size = head.BodySize;
            bool Overflow = false;
            List<HisRowData> Surplusdata = new List<HisRowData>();
            foreach (HisRowData hisRow in data)
            {
                if (Overflow)
                {
                    Surplusdata.Add(hisRow);
                    continue;
                }
                // Time 0 marks a block with no base row: the first row becomes the base in the
                // header and is not written to the body, since ReadAll rebuilds it from the
                // header.
                if (head.Time == 0)
                {
                    head.Time = hisRow.PointTime;
                    head.Value = hisRow.PointValue;
                    head.LasTime = hisRow.PointTime;
                    head.LasValue = hisRow.PointValue;
                    continue;
                }
                // Null means the time did not advance past head.LasTime; such a row is neither
                // written nor returned.
                byte[] value = DisposalValue(head, hisRow);
                if (value != null && value.Count() > 0)
                {
                    // With >= the body never reaches exactly cakeSize. Example: cakeSize 100, Size
                    // 95, a 5-byte row gives 100 >= 100 and overflows. After that every later row
                    // goes to the surplus list even if it would fit, so the written rows stay a
                    // prefix of the input.
                    if (Size + value.Length >= cakeSize)
                    {
                        Overflow = true;
                        Surplusdata.Add(hisRow);
                        continue;
                    }
                    Size += value.Length;
                    chche.Write(value, 0, value.Length);
                    // The base moves only after a row is written, keeping the encoder in step with
                    // UnDisposalValue, which adds each delta to the previous decoded row.
                    head.LasValue = hisRow.PointValue;
                    head.LasTime = hisRow.PointTime;
                }
            }
            // The new total is written back to the header; the bytes themselves are returned in
            // rebody for the caller to write.
            head.BodySize = Size;
            rebody = chche.ToArray();
            chche.Close();
            chche.Dispose();
            return Surplusdata;
        }
        /// <summary>
        /// 压缩点位值
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static List<HisRowData> WriteAll(Stream Stream, HisData headData, IList<HisRowData> Data)
        {
            // Same as the HisWorkContract overload, with the same capacity, but the new body bytes
            // go to the stream's current position.
            byte[] bodyByte = null;
            //修改头文件信息
            List<HisRowData> ret_list = WriteAll(BaseConfig.HisRowSize * BaseConfig.GetMaxHisRowCount - HisData.Length, headData, Data, out bodyByte);
            if (bodyByte != null && bodyByte.Length > 0)
            {
                //加载到文件中
                Stream.Write(bodyByte, 0, bodyByte.Length);
            }
            return ret_list;
        }
        /// <summary>
        /// 压缩点位值
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static byte[] DisposalValue3(HisData head, HisRowData Data)
        {
            // Octal variant of DisposalValue: same flag byte and time tail, but the scaled
            // magnitude of the delta is written in base 8, three bits per digit from bit 4 after
            // the sign bit and 3-bit place count. Example: delta 1.25 gives 125, octal "175", Size
            // = ceil((3*3+4)/8) = 2. The raw fallback stores the absolute Data.PointValue rather
            // than the delta.
            BitArray headbit = null;
            BitArray timeBit = new BitArray(8, false);
            int Size = 0;
            int NumberLen = 0;
            int timeSpace = Data.PointTime - head.LasTime;
            decimal value = (decimal)Data.PointValue - (decimal)head.LasValue;
            int npoint = value.ToString(CultureInfo.InvariantCulture).IndexOf('.');
            NumberLen = npoint == -1 ? 0 : value.ToString(CultureInfo.InvariantCulture).Length - npoint - 1;
            // There is no try/catch here: with 19 or more decimal places 10^NumberLen does not fit
            // in long and long.Parse throws OverflowException.
            long val = long.Parse(@"1".PadRight(NumberLen + 1, '0'));
            long valueInt = (long)(value * val);
            if (timeSpace > 0)
            {
                SaveValue2bit(timeSpace, ref timeBit, 0);
                SaveValue3bit((int)Data.PointState, ref timeBit, 2);
                //压缩后的总字符长度
                if (NumberLen > 7)
                {
                    timeBit[5] = false;
                    timeBit[6] = false;
                    timeBit[7] = false;
                }
                else
                {
                    string zifu = System.Convert.ToString(Math.Abs(valueInt), 8);
                    // 17 octal digits need ceil((17*3+4)/8) = 7 bytes, the most the 3-bit length
                    // field holds; more fall back to a raw double.
                    if (zifu.Length > 17)
                    {
                        timeBit[5] = false;
                        timeBit[6] = false;
                        timeBit[7] = false;
                    }
                    else
                    {
                        //计算需要在链表中占用多少个字节位
                        Size = (int)Math.Ceiling((double)(zifu.Length * 3 + 4) / 8);
                        //根据字节大小生成字节位图
                        headbit = new BitArray(Size * 8, true);
                        if (valueInt < 0)
                        {
                            headbit[0] = true;
                        }
                        else
                        {
                            headbit[0] = false;
                        }
                        SaveValue3bit(Size, ref timeBit, 5);
                        SaveValue3bit(NumberLen, ref headbit, 1);
                        int index = 0;
                        foreach (char sb in zifu.ToCharArray())
                        {
                            // Each char '0'-'7' goes through the char overload of SaveValue3bit;
                            // bits left over in the last byte stay set.
                            SaveValue3bit(sb, ref headbit, index * 3 + 4);
                            index++;
                        }
                    }
                }
                //保存前置字节位图到数组中 中等大小
                byte[] headbyte = new byte[1];
                timeBit.CopyTo(headbyte, 0);
                byte[] headdata;
                if (headbit != null)
                {
                    //压缩后的整数值
                    headdata = new byte[Size];
                    headbit.CopyTo(headdata, 0);
                }
                else
                {
                    //压缩后的小数值
                    headdata = outDoubleValue(Data.PointValue);
                }
                //合并数据
                List<byte> rets = headbyte.ToList();
                rets.AddRange(headdata);
                rets.AddRange(outTimeValue(timeSpace));
                headdata = rets.ToArray();
                return headdata;
            }
            return null;
        }
        /// <summary>
        /// Produces the same bytes as DisposalValue3 for every input: the two bodies are identical
        /// step for step, so the notes there apply here.
        /// </summary>
        public static byte[] DisposalValue2(HisData head, HisRowData Data)
        {
            BitArray headbit = null;
            BitArray timeBit = new BitArray(8, false);
            int Size = 0;
            int NumberLen = 0;
            int timeSpace = Data.PointTime - head.LasTime;
            decimal value = (decimal)Data.PointValue - (decimal)head.LasValue;
            int npoint = value.ToString(CultureInfo.InvariantCulture).IndexOf('.');
            NumberLen = npoint == -1 ? 0 : value.ToString(CultureInfo.InvariantCulture).Length - npoint - 1;
            long val = long.Parse(@"1".PadRight(NumberLen + 1, '0'));
            long valueInt = (long)(value * val);
            if (timeSpace > 0)
            {
                SaveValue2bit(timeSpace, ref timeBit, 0);
                SaveValue3bit((int)Data.PointState, ref timeBit, 2);
                //压缩后的总字符长度
                if (NumberLen > 7)
                {
                    timeBit[5] = false;
                    timeBit[6] = false;
                    timeBit[7] = false;
                }
                else
                {
                    string zifu = System.Convert.ToString(Math.Abs(valueInt), 8);
                    if (zifu.Length > 17)
                    {
                        timeBit[5] = false;
                        timeBit[6] = false;
                        timeBit[7] = false;
                    }
                    else
                    {
                        //计算需要在链表中占用多少个字节位
                        Size = (int)Math.Ceiling((double)(zifu.Length * 3 + 4) / 8);
                        //根据字节大小生成字节位图
                        headbit = new BitArray(Size * 8, true);
                        if (valueInt < 0)
                        {
                            headbit[0] = true;
                        }
                        else
                        {
                            headbit[0] = false;
                        }
                        SaveValue3bit(Size, ref timeBit, 5);
                        SaveValue3bit(NumberLen, ref headbit, 1);
                        int index = 0;
                        foreach (char sb in zifu.ToCharArray())
                        {
                            SaveValue3bit(sb, ref headbit, index * 3 + 4);
                            index++;
                        }
                    }
                }
                //保存前置字节位图到数组中 中等大小
                byte[] headbyte = new byte[1];
                timeBit.CopyTo(headbyte, 0);
                byte[] headdata;
                if (headbit != null)
                {
                    //压缩后的整数值
                    headdata = new byte[Size];
                    headbit.CopyTo(headdata, 0);
                }
                else
                {
                    //压缩后的小数值
                    headdata = outDoubleValue(Data.PointValue);
                }
                //合并数据
                List<byte> rets = headbyte.ToList();
                rets.AddRange(headdata);
                rets.AddRange(outTimeValue(timeSpace));
                headdata = rets.ToArray();
                return headdata;
            }
            return null;
        }
        /// <summary>
        /// Reads the same flag byte, value and time tail as UnDisposalValue and adds the same
        /// deltas to PreData, but takes digits only from the second value byte on, ignoring the
        /// high nibble of the first.
        /// </summary>
        public static HisRowData UnDisposalValue2(Stream stream, HisRowData PreData)
        {
            HisRowData data = new HisRowData();
            BinaryReader reader = new BinaryReader(stream);
            byte firstbit = reader.ReadByte();
            int timelen = firstbit & 0x3;
            int statelen = (firstbit >> 2) & 0x7;
            int len = (firstbit >> 5) & 0x7;//几字节的压缩数据
            if (len != 0)//如果不 是 0 则是压缩数据
            {
                byte[] dataarray = new byte[len];
                stream.Read(dataarray, 0, dataarray.Length);
                int zf = dataarray[0] & 0x1;
                int point = (dataarray[0] >> 1) & 0x7;
                StringBuilder builder = new StringBuilder();
                for (int i = 1; i < dataarray.Length; i++)
                {
                    int atom = dataarray[i] & 0xF;
                    if (atom < 10)
                        builder.Append(atom);
                    atom = dataarray[i] >> 4;
                    if (atom < 10)
                        builder.Append(atom);
                }
                if (zf == 1)
                    builder.Insert(0, '-');
                data.PointValue = double.Parse(builder.ToString());
                if (point > 0)
                {
                    long val = long.Parse(@"1".PadRight(point + 1, '0'));
                    data.PointValue = data.PointValue / val;
                }
            }
            else//如果是0 则 直接 读取 double
            {
                data.PointValue = reader.ReadDouble();
            }
            if (timelen == 1)
            {
                data.PointTime = reader.ReadByte();
            }
            else if (timelen == 2)
            {
                data.PointTime = reader.ReadUInt16();
            }
            else
            {
                data.PointTime = reader.ReadInt32();
            }
            data.PointState = (byte)statelen;
            data.PointTime += PreData.PointTime;
            data.PointValue = decimal.ToDouble((decimal)data.PointValue + (decimal)PreData.PointValue);
            return data;
        }
        /// <summary>
        /// 压缩点位值
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static byte[] DisposalValue(HisData head, HisRowData Data)
        {
            // Encodes one row as a delta from head.LasTime and head.LasValue: one flag byte, then
            // Size bytes of sign, place count and decimal digits or an 8-byte raw double, then the
            // time delta in 1, 2 or 4 bytes. Example: LasValue 10, value 11.25, 60 units later:
            // the delta 1.25 is stored as 125 with 2 places, 1 + 2 + 1 = 4 bytes against 13 for a
            // fixed row.
            BitArray headbit = null;
            // Flag byte, least significant bit first as BitArray.CopyTo packs it: bits 0-1 time
            // width code, 2-4 state, 5-7 count of value bytes, where 0 means a raw double follows.
            BitArray timeBit = new BitArray(8, false);
            int Size = 0;
            int NumberLen = 0;
            int timeSpace = Data.PointTime - head.LasTime;
            // Subtracting in decimal gives an exact decimal string, e.g. 11.25 - 10 is 1.25, whose
            // digit count sets the scale; the decoder adds back in decimal as well.
            decimal value = (decimal)Data.PointValue - (decimal)head.LasValue;
            int npoint = value.ToString(CultureInfo.InvariantCulture).IndexOf('.');
            // NumberLen is the number of digits after the point in the invariant-culture string, 0
            // if there is none; '1' padded with NumberLen zeros is 10^NumberLen, so 2 places give
            // 100 and valueInt 125.
            NumberLen = npoint == -1 ? 0 : value.ToString(CultureInfo.InvariantCulture).Length - npoint - 1;
            long val = 0;
            long valueInt = 0;
            try
            {
                val = long.Parse(@"1".PadRight(NumberLen + 1, '0'));
                valueInt = (long)(value * val);
            }
            catch
            {
                // Scaling overflowed long (10^19 and up no longer fit); 255 forces the raw-double
                // path below.
                NumberLen = 255;
            }
            // Time must strictly advance; otherwise the row is not encoded and both callers in
            // this class write nothing for it.
            if (timeSpace > 0)
            {
                // Width code from SaveValue2bit; outTimeValue below writes the delta in the
                // matching 1, 2 or 4 bytes.
                SaveValue2bit(timeSpace, ref timeBit, 0);
                // Only states 0-7 set bits here; larger values leave the bits false and decode as
                // 0.
                SaveValue3bit((int)Data.PointState, ref timeBit, 2);
                //压缩后的总字符长度
                if (NumberLen > 7)
                {
                    // More than 7 places does not fit the 3-bit place count; length 0 makes the
                    // decoder read a raw double.
                    timeBit[5] = false;
                    timeBit[6] = false;
                    timeBit[7] = false;
                }
                else
                {
                    // Decimal digits of the scaled magnitude; the sign goes in its own bit.
                    string zifu = Math.Abs(valueInt).ToString();
                    // 13 digits give Size ceil(14/2) = 7, the most the 3-bit length field holds;
                    // longer numbers fall back to a raw double.
                    if (zifu.Length > 13)
                    {
                        timeBit[5] = false;
                        timeBit[6] = false;
                        timeBit[7] = false;
                    }
                    else
                    {
                        //计算需要在链表中占用多少个字节位
                        Size = (int)Math.Ceiling((double)(zifu.Length + 1) / 2);
                        //根据字节大小生成字节位图
                        headbit = new BitArray(Size * 8, true);
                        // Value bytes: bit 0 sign, bits 1-3 place count, then one 4-bit digit per
                        // nibble from bit 4, so the first digit sits in the high nibble of byte 0
                        // and Size is ceil((digits+1)/2). Bits start true, so a spare last nibble
                        // stays 0xF, which the decoder skips. Example: 125 with 2 places gives
                        // bytes 0x14, 0x52.
                        if (valueInt < 0)
                        {
                            headbit[0] = true;
                        }
                        else
                        {
                            headbit[0] = false;
                        }
                        // Size is at least 1 here, which tells the decoder a digit field follows
                        // rather than a raw double.
                        SaveValue3bit(Size, ref timeBit, 5);
                        SaveValue3bit(NumberLen, ref headbit, 1);
                        int index = 0;
                        foreach (char sb in zifu.ToCharArray())
                        {
                            // SetBitValue puts the digit's lowest bit at the lower index, matching
                            // the decoder's low-then-high nibble order.
                            SetBitValue(ref headbit, index * 4 + 4, sb);
                            index++;
                        }
                    }
                }
                //保存前置字节位图到数组中 中等大小
                byte[] headbyte = new byte[1];
                timeBit.CopyTo(headbyte, 0);
                // headbit stays null on every fallback path; the fallback stores the delta
                // converted back to double, not the absolute value, since the decoder always adds
                // the previous value.
                byte[] headdata;
                if (headbit != null)
                {
                    //压缩后的整数值
                    headdata = new byte[Size];
                    headbit.CopyTo(headdata, 0);
                }
                else
                {
                    //压缩后的小数值
                    headdata = outDoubleValue((double)value);
                }
                //合并数据
                List<byte> rets = headbyte.ToList();
                rets.AddRange(headdata);
                // The time delta follows the value bytes, the order UnDisposalValue reads them in.
                rets.AddRange(outTimeValue(timeSpace));
                headdata = rets.ToArray();
                return headdata;
            }
            return null;
        }
        /// <summary>
        /// Decodes one DisposalValue row at the current position and returns absolute time and
        /// value by adding the stored deltas to PreData; ReadAll feeds each result back as PreData
        /// for the next row.
        /// </summary>
        public static HisRowData UnDisposalValue(Stream stream, HisRowData PreData)
        {
            HisRowData data = new HisRowData();
            BinaryReader reader = new BinaryReader(stream);
            byte firstbit = reader.ReadByte();
            int timelen = firstbit & 0x3;
            int statelen = (firstbit >> 2) & 0x7;
            int len = (firstbit >> 5) & 0x7;//几字节的压缩数据
            if (len != 0)//如果不 是 0 则是压缩数据
            {
                byte[] dataarray = new byte[len];
                stream.Read(dataarray, 0, dataarray.Length);
                // Byte 0: bit 0 sign, bits 1-3 place count, high nibble the first digit.
                int zf = dataarray[0] & 0x1;
                int point = (dataarray[0] >> 1) & 0x7;
                StringBuilder builder = new StringBuilder();
                builder.Append(dataarray[0] >> 4);
                // Later bytes hold two digits each, low nibble first; nibbles of 10 or more are
                // 0xF fill and are skipped. Example: 0x14, 0x52 gives sign 0, 2 places, digits 1,
                // 2, 5, so 125 / 100 = 1.25.
                for (int i = 1; i < dataarray.Length; i++)
                {
                    int atom = dataarray[i] & 0xF;
                    if (atom < 10)
                        builder.Append(atom);
                    atom = dataarray[i] >> 4;
                    if (atom < 10)
                        builder.Append(atom);
                }
                if (zf == 1)
                    builder.Insert(0, '-');
                data.PointValue = double.Parse(builder.ToString());
                if (point > 0)
                {
                    long val = long.Parse(@"1".PadRight(point + 1, '0'));
                    data.PointValue = data.PointValue / val;
                }
            }
            else//如果是0 则 直接 读取 double
            {
                // Length field 0: the delta was stored as a raw 8-byte double.
                data.PointValue = reader.ReadDouble();
            }
            // Code 1 reads a byte, 2 a UInt16, and both 3 and 0 read an Int32.
            if (timelen == 1)
            {
                data.PointTime = reader.ReadByte();
            }
            else if (timelen == 2)
            {
                data.PointTime = reader.ReadUInt16();
            }
            else
            {
                data.PointTime = reader.ReadInt32();
            }
            // State comes straight from flag bits 2-4.
            data.PointState = (byte)statelen;
            data.PointTime += PreData.PointTime;
            // Summed in decimal, mirroring the encoder's decimal subtraction, so 10 + 1.25 gives
            // 11.25.
            data.PointValue = decimal.ToDouble((decimal)data.PointValue + (decimal)PreData.PointValue);
            return data;
        }
        /// <summary>
        /// 重置内存中的double值字节序语言编码问题
        /// </summary>
        /// <param name="value"></param>
        private static byte[] outDoubleValue(double value)
        {
            //取出原始数据
            MemoryStream stream = new MemoryStream();
            // BinaryWriter writes the double as 8 little-endian bytes, the form
            // BinaryReader.ReadDouble in the decoders reads back on any machine.
            BinaryWriter wether = new BinaryWriter(stream);
            wether.Write(value);
            return stream.ToArray();
        }
        /// <summary>
        /// int值字节序语言编码问题
        /// </summary>
        /// <param name="value"></param>
        private static byte[] outTimeValue(int value)
        {
            //取出原始数据
            MemoryStream stream = new MemoryStream();
            BinaryWriter wether = new BinaryWriter(stream);
            // Same strict thresholds as SaveValue2bit, so the flag code and the written width
            // agree: 254 takes one byte, 255 takes two.
            if (value < byte.MaxValue)
            {
                wether.Write((byte)value);
            }
            else if (value < ushort.MaxValue)
            {
                wether.Write((ushort)value);
            }
            else if (value < int.MaxValue)
            {
                wether.Write((int)value);
            }
            return stream.ToArray();
        }
        /// <summary>
        /// 设置bit位置的值（4bit）
        /// </summary>
        /// <param name="Bit"></param>
        /// <param name="index"></param>
        /// <param name="value"></param>
        private static void SetBitValue(ref BitArray Bit, int index, char value)
        {
            // Writes a decimal digit '0'-'9' as 4 bits with its lowest bit at index; any other
            // char leaves the four bits as they were.
            switch (value)
            {
                case '0':
                    Bit[index + 3] = false;    //向左移动3位
                    Bit[index + 2] = false;    //向左移动2位
                    Bit[index + 1] = false;    //向左移动1位
                    Bit[index] = false;
                    break;
                case '1':
                    Bit[index + 3] = false;
                    Bit[index + 2] = false;
                    Bit[index + 1] = false;
                    Bit[index] = true;
                    break;
                case '2':
                    Bit[index + 3] = false;
                    Bit[index + 2] = false;
                    Bit[index + 1] = true;
                    Bit[index] = false;
                    break;
                case '3':
                    Bit[index + 3] = false;
                    Bit[index + 2] = false;
                    Bit[index + 1] = true;
                    Bit[index] = true;
                    break;
                case '4':
                    Bit[index + 3] = false;
                    Bit[index + 2] = true;
                    Bit[index + 1] = false;
                    Bit[index] = false;
                    break;
                case '5':
                    Bit[index + 3] = false;
                    Bit[index + 2] = true;
                    Bit[index + 1] = false;
                    Bit[index] = true;
                    break;
                case '6':
                    Bit[index + 3] = false;
                    Bit[index + 2] = true;
                    Bit[index + 1] = true;
                    Bit[index] = false;
                    break;
                case '7':
                    Bit[index + 3] = false;
                    Bit[index + 2] = true;
                    Bit[index + 1] = true;
                    Bit[index] = true;
                    break;
                case '8':
                    Bit[index + 3] = true;
                    Bit[index + 2] = false;
                    Bit[index + 1] = false;
                    Bit[index] = false;
                    break;
                case '9':
                    Bit[index + 3] = true;
                    Bit[index + 2] = false;
                    Bit[index + 1] = false;
                    Bit[index] = true;
                    break;
            }
        }
        /// <summary>
        /// 保存3位0-7的值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="headBit">位图对象</param>
        /// <param name="start">开始插入的位置</param>
        private static void SaveValue3bit(char type, ref BitArray headBit, int start)
        {
            // Writes an octal digit '0'-'7' as 3 bits, lowest at start, for the octal encoders;
            // any other char changes nothing.
            switch (type)
            {
                case '0':
                    headBit[start + 2] = false;    //向左移动3位
                    headBit[start + 1] = false;    //向左移动2位
                    headBit[start] = false;        //向左移动1位
                    break;
                case '1':
                    headBit[start + 2] = false;
                    headBit[start + 1] = false;
                    headBit[start] = true;
                    break;
                case '2':
                    headBit[start + 2] = false;
                    headBit[start + 1] = true;
                    headBit[start] = false;
                    break;
                case '3':
                    headBit[start + 2] = false;
                    headBit[start + 1] = true;
                    headBit[start] = true;
                    break;
                case '4':
                    headBit[start + 2] = true;
                    headBit[start + 1] = false;
                    headBit[start] = false;
                    break;
                case '5':
                    headBit[start + 2] = true;
                    headBit[start + 1] = false;
                    headBit[start] = true;
                    break;
                case '6':
                    headBit[start + 2] = true;
                    headBit[start + 1] = true;
                    headBit[start] = false;
                    break;
                case '7':
                    headBit[start + 2] = true;
                    headBit[start + 1] = true;
                    headBit[start] = true;
                    break;
            }
        }
        /// <summary>
        /// 保存3位0-7的值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="headBit">位图对象</param>
        /// <param name="start">开始插入的位置</param>
        private static void SaveValue3bit(int type, ref BitArray headBit, int start)
        {
            // Same 3-bit layout for 0-7; other values set no bits, leaving whatever the array
            // held.
            switch (type)
            {
                case 0:
                    headBit[start + 2] = false;    //向左移动3位
                    headBit[start + 1] = false;    //向左移动2位
                    headBit[start] = false;        //向左移动1位
                    break;
                case 1:
                    headBit[start + 2] = false;
                    headBit[start + 1] = false;
                    headBit[start] = true;
                    break;
                case 2:
                    headBit[start + 2] = false;
                    headBit[start + 1] = true;
                    headBit[start] = false;
                    break;
                case 3:
                    headBit[start + 2] = false;
                    headBit[start + 1] = true;
                    headBit[start] = true;
                    break;
                case 4:
                    headBit[start + 2] = true;
                    headBit[start + 1] = false;
                    headBit[start] = false;
                    break;
                case 5:
                    headBit[start + 2] = true;
                    headBit[start + 1] = false;
                    headBit[start] = true;
                    break;
                case 6:
                    headBit[start + 2] = true;
                    headBit[start + 1] = true;
                    headBit[start] = false;
                    break;
                case 7:
                    headBit[start + 2] = true;
                    headBit[start + 1] = true;
                    headBit[start] = true;
                    break;
            }
        }        
        /// <summary>
        /// 保存2位的时间间隔值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="headBit">位图对象</param>
        /// <param name="start">开始插入的位置</param>
        private static void SaveValue2bit(int timeSpaceMax, ref BitArray headBit, int start)
        {
            // Codes: below 255 gives 1 (bit start set), below 65535 gives 2, below int.MaxValue
            // gives 3, otherwise 0. Example: a time delta of 60 gives code 1, 300 gives code 2.
            if (timeSpaceMax < byte.MaxValue)
            {
                headBit[start + 1] = false;    //向左移动2位
                headBit[start] = true;        //向左移动1位
            }
            else if (timeSpaceMax < ushort.MaxValue)
            {
                headBit[start + 1] = true;
                headBit[start] = false;
            }
            else if (timeSpaceMax < int.MaxValue)
            {
                headBit[start + 1] = true;
                headBit[start] = true;
            }
            else
            {
                headBit[start + 1] = false;    //向左移动2位
                headBit[start] = false;        //向左移动1位
            }
        }
        #endregion
    }
}
