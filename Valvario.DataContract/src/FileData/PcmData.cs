/*
 * Defines the fixed-length binary record of one point-table entry and converts lists of entries
 * between that layout, tab-separated text and XML. ReadOnly and WriteOnly are the single-record
 * codec. Text fields take BaseConfig-sized byte blocks padded with zero bytes, numbers follow in a
 * fixed order through BinaryReader and BinaryWriter, and Length adds these sizes up. The bulk
 * binary readers call ReadOnly repeatedly and take the first exception, normally end of stream, as
 * the end of the table. The text and XML routines carry twelve fields, so Precision and
 * HisStartTiem keep their defaults on reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Valvario.Common;
using System.Data;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// 点表结构，点表格式存储定义
    /// </summary>
    [DataContract, Serializable]
    public class PcmData
    {
        /// <summary>
        /// Starts empty rather than null because WriteOnly encodes PointName directly, while the
        /// other text fields there get a ?? string.Empty fallback.
        /// </summary>
        private string _PointName = string.Empty;

        /// <summary>
        /// 数据点位
        /// </summary>
        [DataMember]
        public string PointName
        {
            get { return _PointName; }
            set { _PointName = value; }
        }

        /// <summary>
        /// 数据绑定点位
        /// </summary>
        public string BindingName
        {
            get
            {
                // Looks up the rule for PointName in BaseConfig. With no rule the binding is
                // empty; otherwise it is the rule's own PointName, so the name exported by
                // WriteText and WriteXml can differ from the stored PointName.
                var item = BaseConfig.GetPointRule(PointName);
                if (item == null)
                    return string.Empty;
                else
                    return BaseConfig.GetPointRule(PointName).PointName;
            }
        }

        /// <summary>
        /// 点位说明
        /// </summary>
        [DataMember]
        public string PointDescribe { get; set; }

        /// <summary>
        /// 高高限报警
        /// </summary>
        [DataMember]
        public double HighAlarm = 0d;

        /// <summary>
        /// 低低限报警
        /// </summary>
        [DataMember]
        public double LowAlarm = 0d;

        /// <summary>
        /// 中间限报警
        /// </summary>
        [DataMember]
        public double BosomAlarm = 0d;

        /// <summary>
        /// 点位单位
        /// </summary>
        [DataMember]
        public string PointUnit { get; set; }

        /// <summary>
        /// 允许最大值
        /// </summary>
        [DataMember]
        public double AllowMaxValue { get; set; }

        /// <summary>
        /// 允许最小值
        /// </summary>
        [DataMember]
        public double AllowMinValue { get; set; }

        /// <summary>
        /// 运算类型
        /// </summary>
        [DataMember]
        public string OperationType { get; set; }

        /// <summary>
        /// 运算代码
        /// </summary>
        [DataMember]
        public string OperationCode { get; set; }

        /// <summary>
        /// 数据性质
        /// 0：位数据
        /// 1：数据包
        /// 2：特殊数据包
        /// 254：表示从远程同步的点位
        /// </summary>
        [DataMember]
        public byte DataShape { get; set; }

        /// <summary>
        /// 如果为字位，那么存储的是字符串或者是枚举
        /// 静态值为枚举
        /// </summary>
        [DataMember]
        public double StaticValue { get; set; }

        /// <summary>
        /// 保留小数点位数
        /// </summary>
        [DataMember]
        public byte Precision
        {
            // Returns the backing field, which starts at 255. An instance built here, or read by
            // ReadText or ReadXml, therefore reports 255 until a value is assigned or ReadOnly
            // loads one from the stream.
            get
            {
                return _Precision;
            }
            set
            {
                _Precision = value;
            }
        }

        /// <summary>
        /// 历史开始时间，表示这个点位的历史数据的开始日期位置
        /// </summary>
        [DataMember]
        public int HisStartTiem { get; set; }

        /// <summary>
        /// 点表结构长度
        /// </summary>
        public static int Length = BaseConfig.PointNameLength + BaseConfig.PointDescribeLength + BaseConfig.PointUnitLength + 49 + +BaseConfig.OperationTypeLength + BaseConfig.OperationCodeLength + 1 + 4;

        /// <summary>
        /// 当读取点表的时候写入一个流位置
        /// </summary>
        public long Position { get; set; }

        /// <summary>
        /// 设置保留小数点位
        /// </summary>
        private byte _Precision = 255;

        /// <summary>
        /// 从流读取
        /// </summary>
        /// <param name="Stream"></param>
        /// <returns></returns>
        public static PcmData ReadOnly(Stream Stream)
        {
            // Each call consumes exactly one record from the stream's current position and leaves
            // the stream at the start of the next record. The field order must stay identical to
            // WriteOnly's, or every later field shifts.
            PcmData pcm = new PcmData();
            BinaryReader stream = new BinaryReader(Stream);

            // Captures the byte offset where this record begins before any field is consumed, so a
            // caller can seek back to the same record.
            pcm.Position = Stream.Position;

            // Text fields occupy fixed-size blocks. The zero bytes WriteOnly pads them with are
            // removed after UTF-8 decoding, so an all-zero block yields an empty name.
            byte[] data = new byte[BaseConfig.PointNameLength];
            stream.Read(data, 0, data.Length);
            pcm.PointName = Encoding.UTF8.GetString(data).Replace("\0", "");

            data = new byte[BaseConfig.PointDescribeLength];
            stream.Read(data, 0, data.Length);
            pcm.PointDescribe = Encoding.UTF8.GetString(data).Replace("\0", "");

            // On disk the alarms run high, middle, low, which is not the order the fields are
            // declared in. At end of stream, Read returns 0 without throwing and ReadDouble then
            // throws EndOfStreamException, which is what stops the bulk readers.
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

            // The five doubles above (40 bytes), DataShape (1) and StaticValue (8) make up the 49
            // fixed bytes counted in Length. Precision (1) and HisStartTiem (4) are the trailing 1
            // + 4.
            pcm.DataShape = stream.ReadByte();
            pcm.StaticValue = stream.ReadDouble();
            pcm.Precision = stream.ReadByte();
            pcm.HisStartTiem = stream.ReadInt32();

            return pcm;
        }

        /// <summary>
        /// 写入一个点位数据
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        public static Boolean WriteOnly(Stream Stream, PcmData Data)
        {
            // The writer wraps the caller's stream and is not disposed, so the stream stays open
            // for the next record.
            BinaryWriter stream = new BinaryWriter(Stream);
            // Only the point name is length-checked. When its UTF-8 bytes exceed the block, false
            // is returned before anything is written, so the stream never holds a partial record.
            byte[] data = Encoding.UTF8.GetBytes(Data.PointName);
            if (data.Length > BaseConfig.PointNameLength)
                return false;

            // Array.Resize pads with zero bytes up to the block size. If the block were 32 bytes,
            // a 3-byte name would get 29 zeros, which ReadOnly strips again.
            Array.Resize<byte>(ref data, BaseConfig.PointNameLength);
            stream.Write(data);

            data = Encoding.UTF8.GetBytes(Data.PointDescribe ?? string.Empty);
            // The other text fields are cut to their block size instead of being rejected, and a
            // null value becomes an all-zero block.
            Array.Resize<byte>(ref data, BaseConfig.PointDescribeLength);
            stream.Write(data);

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

            // These four values form the tail of the record, in the same order ReadOnly reads
            // them.
            stream.Write(Data.DataShape);
            stream.Write(Data.StaticValue);
            stream.Write(Data.Precision);
            stream.Write(Data.HisStartTiem);

            return true;
        }

        /// <summary>
        /// 从文件流读取点表数据并以一个字典类型返回
        /// 特别注意!!!!!!返回的数据表中包含没有名称的点位将被丢弃,因为没有名称的点位是无意义的,可在 nullPointBuffer返回
        /// 另外如果是多个点位Key相同那么取第一个遇到的点位,其他的被丢弃
        /// </summary>
        /// <param name="Stream"></param>
        /// <returns></returns>
        public static IDictionary<string, PcmData> ReadAllKeyValueOrNullPoint(Stream Stream, List<PcmData> nullPointBuffer)
        {
            Dictionary<string, PcmData> table = new Dictionary<string, PcmData>();

            try
            {
                // The loop has no exit of its own. It ends when ReadOnly throws, normally
                // EndOfStreamException after the last record, and the catch swallows that along
                // with any other error, returning what was collected so far.
                while (true)
                {
                    PcmData data = ReadOnly(Stream);
                    // The first record with a given name wins. For records A, empty, A, the table
                    // holds the first A, and the buffer gets the empty-name record and then the
                    // second A.
                    if (!string.IsNullOrEmpty(data.PointName) && !table.ContainsKey(data.PointName))
                    {
                        table.Add(data.PointName, data);
                    }
                    else
                    {
                        // Nameless records and repeated names both land in the caller's list, in
                        // stream order.
                        nullPointBuffer.Add(data);
                    }
                }
            }
            catch
            {

            }

            return table;
        }

       
        /// <summary>
        /// 读取点位关系表,并返回一个Hash表
        /// </summary>
        /// <param name="Stream"></param>
        /// <returns></returns>
        public static IDictionary<string, PcmData> ReadAllKeyValue(Stream Stream)
        {
            Dictionary<string, PcmData> table = new Dictionary<string, PcmData>();
            try
            {
                while (true)
                {
                    PcmData data = ReadOnly(Stream);
                    // This uses the same read-until-exception loop as ReadAllKeyValueOrNullPoint,
                    // but nameless and duplicate records are dropped rather than handed back.
                    if (!string.IsNullOrEmpty(data.PointName))
                    {
                        if (!table.ContainsKey(data.PointName))
                        {
                            table.Add(data.PointName, data);
                        }
                    }
                }
            }
            catch { }

            return table;
        }

        /// <summary>
        /// 从文件流读取点表数据并返回
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="ReadCount"></param>
        /// <returns></returns>
        public static PcmData[] ReadAll(Stream Stream, int ReadCount)
        {
            List<PcmData> array = new List<PcmData>();
            int os = 0;
            try
            {
                while (true)
                {
                    // os counts every record read, including nameless ones that are skipped, so
                    // ReadCount limits records consumed rather than entries returned. With records
                    // A, empty, B, C and ReadCount 3 the result is A, B, and a ReadCount of 0 or
                    // less reads nothing.
                    if (os >= ReadCount)
                        break;

                    PcmData data = ReadOnly(Stream);
                    if (!string.IsNullOrEmpty(data.PointName))
                    {
                        array.Add(data);
                    }
                    os++;
                }
            }
            catch
            {

            }

            return array.ToArray();
        }
        /// <summary>
        /// 读取点表数据
        /// </summary>
        /// <param name="Stream"></param>
        /// <returns></returns>
        public static PcmData[] ReadAll(Stream Stream)
        {
            List<PcmData> array = new List<PcmData>();
            try
            {
                while (true)
                {
                    // Reads until an exception ends the loop, keeping every named record in file
                    // order, duplicates included.
                    PcmData data = ReadOnly(Stream);
                    if (!string.IsNullOrEmpty(data.PointName))
                    {
                        array.Add(data);
                    }
                }
            }
            catch
            {

            }

            return array.ToArray();
        }

        /// <summary>
        /// 将点位数据列表写入到流；有点位未能写入(点名过长)时返回false
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        public static Boolean WriteAll(Stream Stream, IList<PcmData> Data)
        {
            bool all = true;
            foreach (var t in Data)
            {
                // &= still calls WriteOnly after a failure, so every valid record is written. A
                // rejected record is simply absent, and the ones after it move forward by Length
                // bytes. With three items where the second name is too long, two records are
                // written and false is returned.
                all &= WriteOnly(Stream, t);
            }

            // Rewinds the stream so the caller can read the table back straight away, which needs
            // a seekable stream.
            Stream.Position = 0;
            return all;
        }

        /// <summary>
        /// 写文本
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        public static void WriteText(StreamWriter Stream, IList<PcmData> Data)
        {
            foreach (var t in Data)
            {
                // Each line holds twelve tab-separated columns in the order ReadText expects. The
                // first column is BindingName, not PointName. Numbers use the current culture's
                // format, which double.Parse in ReadText also uses, and Precision and HisStartTiem
                // are left out.
                Stream.WriteLine(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}",
                    t.BindingName,
                    t.PointDescribe,
                    t.PointUnit,
                    t.AllowMaxValue,
                    t.AllowMinValue,
                    t.HighAlarm,
                    t.BosomAlarm,
                    t.LowAlarm,
                    t.OperationCode,
                    t.OperationType,
                    t.DataShape,
                    t.StaticValue));
            }
        }

        /// <summary>
        /// 读取文本文件
        /// </summary>
        /// <param name="Stream"></param>
        /// <returns></returns>
        public static PcmData[] ReadText(StreamReader Stream)
        {
            try
            {
                List<PcmData> pcr = new List<PcmData>();
                // The do-while reads a line before testing EndOfStream. On an empty stream
                // ReadLine returns null, Split then fails, and the failure surfaces as the
                // format-error exception below.
                do
                {
                    string str = Stream.ReadLine();
                    String[] values = str.Split('\t');
                    // Lines without exactly twelve columns are skipped silently. A twelve-column
                    // line with an unparsable number aborts the whole read instead.
                    if (values.Length == 12)
                    {
                        PcmData item = new PcmData();
                        item.PointName = values[0];
                        item.PointDescribe = values[1];
                        item.PointUnit = values[2];
                        item.AllowMaxValue = double.Parse(values[3]);
                        item.AllowMinValue = double.Parse(values[4]);
                        item.HighAlarm = double.Parse(values[5]);
                        item.BosomAlarm = double.Parse(values[6]);
                        item.LowAlarm = double.Parse(values[7]);
                        item.OperationCode = values[8];
                        item.OperationType = values[9];
                        item.DataShape = byte.Parse(values[10]);
                        item.StaticValue = double.Parse(values[11]);
                        pcr.Add(item);
                    }

                } while (!Stream.EndOfStream);

                return pcr.ToArray();
            }
            catch(IOException ex){
                // I/O errors keep their type. Every other failure, such as a parse error, is
                // replaced by a generic exception with the format-error message.
                throw ex;
            }
            catch
            {
                throw new Exception("文本文件数据格式错误,不能被识别的点表文件");
            }

        }

        /// <summary>
        /// 写XML
        /// </summary>
        /// <param name="Stream"></param>
        /// <param name="Data"></param>
        public static void WriteXml(StreamWriter Stream, IList<PcmData> Data)
        {

            // Columns built from a name alone are string-typed, so every value, numbers included,
            // is stored and written as text.
            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[] { 
            new DataColumn("name"), 
            new DataColumn("desc"),
            new DataColumn("unit"),
            new DataColumn("max"),
            new DataColumn("min"),
            new DataColumn("hAlarm"),
            new DataColumn("bAlarm"),
            new DataColumn("lAlarm"),
            new DataColumn("opCode"),
            new DataColumn("opType"),
            new DataColumn("shape"),
            new DataColumn("staticvalue")});

            DataRow row = null;
            foreach (var t in Data)
            {
                row = table.NewRow();
                // The column order and the use of BindingName match WriteText, and ReadXml reads
                // the first column back into PointName.
                row.ItemArray = new Object[]{ 
                    t.BindingName,
                    t.PointDescribe,
                    t.PointUnit,
                    t.AllowMaxValue,
                    t.AllowMinValue,
                    t.HighAlarm,
                    t.BosomAlarm,
                    t.LowAlarm,
                    t.OperationCode,
                    t.OperationType,
                    t.DataShape,
                    t.StaticValue};
                table.Rows.Add(row);
            }

            // DataTable.WriteXml needs a table name. WriteSchema embeds the column definitions,
            // which ReadXml's bare DataTable needs to rebuild the columns.
            table.TableName = "PointTable";
            table.WriteXml(Stream, XmlWriteMode.WriteSchema);
        }

        public static PcmData[] ReadXml(StreamReader Stream)
        {
            try
            {
                List<PcmData> pcr = new List<PcmData>();
                DataTable table = new DataTable();
                // Depends on the inline schema written by WriteXml, because a DataTable with no
                // columns cannot infer them from data alone.
                table.ReadXml(Stream);
                PcmData item;
                foreach (DataRow t in table.Rows)
                {
                    item = new PcmData();
                    // Column names must match the ones WriteXml creates. A missing column or an
                    // unparsable number stops the read and is reported as XmlException.
                    item.PointName = t["name"].ToString();
                    item.PointDescribe = t["desc"].ToString();
                    item.PointUnit = t["unit"].ToString();
                    item.AllowMaxValue = double.Parse(t["max"].ToString());
                    item.AllowMinValue = double.Parse(t["min"].ToString());
                    item.HighAlarm = double.Parse(t["hAlarm"].ToString());
                    item.BosomAlarm = double.Parse(t["bAlarm"].ToString());
                    item.LowAlarm = double.Parse(t["lAlarm"].ToString());
                    item.OperationCode = t["opCode"].ToString();
                    item.OperationType = t["opType"].ToString();
                    item.DataShape = byte.Parse(t["shape"].ToString());
                    item.StaticValue = double.Parse(t["staticvalue"].ToString());
                    pcr.Add(item);
                }

                return pcr.ToArray();
            }
            catch (IOException ex) {
                // I/O errors keep their type, and any other failure becomes XmlException. Items
                // that are returned keep the defaults for Precision, HisStartTiem and Position.
                throw ex;
            }
            catch {
                throw new System.Xml.XmlException("XML文件数据格式错误,不能被识别的点表文件");
            }
        }

    }
}
