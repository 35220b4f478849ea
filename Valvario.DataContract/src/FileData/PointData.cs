/*
 * Defines one real-time point record and a fixed-width binary layout that stores many such records
 * back to back in a stream. WriteOnly and ReadOnly must keep the same field order: name,
 * description, the three alarm limits, unit, allowed maximum and minimum, operation type,
 * operation code, time, value and state. Strings are stored as UTF-8 bytes, zero-padded or
 * truncated to widths taken from BaseConfig, so each record takes exactly Length bytes. WriteAll
 * appends records in list order. ReadAll reads whole records until fewer than Length bytes remain
 * and indexes them by name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Valvario.Common;
using System.Collections;
using System.IO;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// 实时数据结构
    /// </summary>
    [DataContract]
    public class PointData
    {
        /// <summary>
        /// 实时状态
        /// </summary>
        [DataMember]
        public byte PointState = 0;

        /// <summary>
        /// 数据点位
        /// </summary>
        [DataMember]
        public string PointName;

        /// <summary>
        /// 点位说明
        /// </summary>
        [DataMember]
        public string PointDescribe = string.Empty;

        /// <summary>
        /// 数据值
        /// </summary>
        [DataMember]
        public double PointValue;

        /// <summary>
        /// 高限报警
        /// </summary>
        [DataMember]
        public double HighAlarm = 0d;

        /// <summary>
        /// 低限报警
        /// </summary>
        [DataMember]
        public double LowAlarm = 0d;

        /// <summary>
        /// 中间限报警
        /// </summary>
        [DataMember]
        public double BosomAlarm = 0d;

        /// <summary>
        /// 点位时间
        /// </summary>
        [DataMember]
        public int PointTime;

        /// <summary>
        /// 点位单位
        /// </summary>
        [DataMember]
        public string PointUnit = string.Empty;

        /// <summary>
        /// 点位允许最大值
        /// </summary>
        [DataMember]
        public double AllowMaxValue = double.MaxValue;

        /// <summary>
        /// 允许最小值
        /// </summary>
        [DataMember]
        public double AllowMinValue = double.MinValue;

        /// <summary>
        /// 运算类型
        /// </summary>
        [DataMember]
        public string OperationType = string.Empty;

        /// <summary>
        /// 运算代码
        /// </summary>
        [DataMember]
        public string OperationCode = string.Empty;

        /// <summary>
        /// 结构长度
        /// </summary>
        public static int Length = BaseConfig.PointNameLength + BaseConfig.PointDescribeLength + BaseConfig.PointUnitLength + (3 * 8) + (2 * 8) + BaseConfig.OperationTypeLength + BaseConfig.OperationCodeLength + (4 + 8 + 1);

        /// <summary>
        /// 从流读取
        /// </summary>
        /// <param name="Stream"></param>
        /// <returns></returns>
        public static PointData ReadOnly(Stream Stream)
        {
            PointData pcm = new PointData();
            // The reader is not disposed, so the caller's stream stays open and is left positioned
            // just after this record for the next call.
            BinaryReader stream = new BinaryReader(Stream);
            byte[] data = new byte[BaseConfig.PointNameLength];
            stream.Read(data, 0, data.Length);
            // Removes the zero padding added on write, and also any zero byte inside the text; for
            // example, "P1" padded to the name width reads back as "P1".
            pcm.PointName = Encoding.UTF8.GetString(data).Replace("\0", "");

            data = new byte[BaseConfig.PointDescribeLength];
            stream.Read(data, 0, data.Length);
            pcm.PointDescribe = Encoding.UTF8.GetString(data).Replace("\0", "");

            // The alarm limits are read in the order high, middle, low, which matches WriteOnly
            // but not the order the fields are declared.
            pcm.HighAlarm = stream.ReadDouble();
            pcm.BosomAlarm = stream.ReadDouble();
            pcm.LowAlarm = stream.ReadDouble();

            data = new byte[BaseConfig.PointUnitLength];
            stream.Read(data, 0, data.Length);
            pcm.PointUnit = Encoding.UTF8.GetString(data).Replace("\0", "");

            pcm.AllowMaxValue = stream.ReadDouble();
            pcm.AllowMinValue = stream.ReadDouble();


            data = new byte[BaseConfig.OperationTypeLength];
            stream.Read(data, 0, data.Length);
            pcm.OperationType = Encoding.UTF8.GetString(data).Replace("\0", "");

            //运算脚本
            data = new byte[BaseConfig.OperationCodeLength];
            stream.Read(data, 0, data.Length);
            pcm.OperationCode = Encoding.UTF8.GetString(data).Replace("\0", "");

            // These last 13 bytes (a 4-byte int, an 8-byte double and 1 byte) are the (4 + 8 + 1)
            // term of Length; the 3 * 8 and 2 * 8 terms are the alarm limits and the allowed
            // range.
            pcm.PointTime = stream.ReadInt32();
            pcm.PointValue = stream.ReadDouble();
            pcm.PointState = stream.ReadByte();
            return pcm;
        }

        /// <summary>
        /// 写入一个点位数据
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        public static void WriteOnly(Stream Stream, PointData Data)
        {
            BinaryWriter stream = new BinaryWriter(Stream);
            byte[] data = Encoding.UTF8.GetBytes(Data.PointName);
            // Array.Resize pads with zero bytes when the encoded text is shorter than the width
            // and cuts off the tail when it is longer; with a 32-byte width, a 40-byte name would
            // keep only its first 32 bytes, which may split a multi-byte character.
            Array.Resize<byte>(ref data, BaseConfig.PointNameLength);
            stream.Write(data);

            // A null description, unit, operation type or operation code is written as an all-zero
            // field and read back as an empty string.
            data = Encoding.UTF8.GetBytes(Data.PointDescribe ?? string.Empty);
            Array.Resize<byte>(ref data, BaseConfig.PointDescribeLength);
            stream.Write(data);

            // Written in the order high, middle, low so that ReadOnly can read the three doubles
            // back in the same sequence.
            stream.Write(Data.HighAlarm);
            stream.Write(Data.BosomAlarm);
            stream.Write(Data.LowAlarm);

            data = Encoding.UTF8.GetBytes(Data.PointUnit ?? string.Empty);
            Array.Resize<byte>(ref data, BaseConfig.PointUnitLength);
            stream.Write(data);

            stream.Write(Data.AllowMaxValue);
            stream.Write(Data.AllowMinValue);

            data = Encoding.UTF8.GetBytes(Data.OperationType ?? string.Empty);
            Array.Resize<byte>(ref data, BaseConfig.OperationTypeLength);
            stream.Write(data);

            //运算脚本
            data = Encoding.UTF8.GetBytes(Data.OperationCode ?? string.Empty);
            Array.Resize<byte>(ref data, BaseConfig.OperationCodeLength);
            stream.Write(data);

            stream.Write(Data.PointTime);
            stream.Write(Data.PointValue);
            stream.Write(Data.PointState);
        }

        /// <summary>
        /// 从文件流读取点表数据并以一个字典类型返回
        /// </summary>
        /// <param name="Stream"></param>
        /// <returns></returns>
        public static IDictionary<string, PointData> ReadAll(Stream Stream)
        {
            Dictionary<string, PointData> table = new Dictionary<string, PointData>();

            // A stream that cannot seek has no Length to test against, so it returns an empty
            // dictionary without reading anything.
            if (Stream.CanSeek)
            {
                while (true)
                {
                    // For example, with 2.5 records' worth of bytes left, two records are read and
                    // the trailing half record is left unread; an empty stream exits at once.
                    if (Stream.Length - Stream.Position < PointData.Length)
                    {
                        break;
                    }
                    PointData data = ReadOnly(Stream);
                    // Records with an empty name, such as slots that are all zeros, are skipped;
                    // when a name repeats, the later record replaces the earlier one.
                    if (!string.IsNullOrEmpty(data.PointName))
                    {
                        table[data.PointName] = data;
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// 将点位数据列表写入到流
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        public static void WriteAll(Stream Stream, IList<PointData> Data)
        {
            // Records are written at the stream's current position with no header or count, so a
            // later ReadAll must start from the position where WriteAll began.
            foreach (var t in Data)
            {
                WriteOnly(Stream, t);
            }
        }

    }
}
