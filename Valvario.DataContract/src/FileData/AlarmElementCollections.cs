/*
 * Holds one alarm configuration as a list of alarm elements plus alarm-level settings, and moves
 * it to and from streams with BinaryFormatter. SerializableHis writes the object as it is.
 * Serializable first makes a full copy through CloneHis, then empties each element's HisData on
 * that copy, so the caller's object keeps its history. CloneHis and Clone both round-trip through
 * a MemoryStream and Deserialize, giving deep copies with and without history. Create opens a file
 * read-only and returns null instead of throwing when opening or deserializing fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valvario.Common;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// 报警数据配置
    /// </summary>
    [Serializable]
    public class AlarmElementCollections : List<AlarmElement>
    {
        /// <summary>
        /// Starts as an empty list, so FillAlarmPointName returns a usable list until a caller
        /// assigns something else through the setter.
        /// </summary>
        private List<String> _FillAlarmPointName = new List<string>();
        private bool _IsCheck;

        /// <summary>
        /// 报警代码
        /// </summary>
        [DataMember]
        public String AlarmCode { get; set; }

        /// <summary>
        /// 业务代码
        /// </summary>
        [DataMember]
        public String AppCode { get; set; }

        /// <summary>
        /// 报警说明
        /// </summary>
        [DataMember]
        public String Describe { get; set; }

        /// <summary>
        /// 报警时间
        /// </summary>
        [DataMember]
        public long AlarmTime { get; set; }

        /// <summary>
        /// 是否循环报警
        /// </summary>
        [DataMember]
        public Boolean IsRepeat { get; set; }

        /// <summary>
        /// 过期时间，按秒计算，如果报警超过这个时间，那么就进行历史报警记录
        /// </summary>
        [DataMember]
        public Int32 Overdue { get; set; }

        /// <summary>
        /// 发送目标列表
        /// </summary>
        [DataMember]
        public String[] SendTarget { get; set; }

        /// <summary>
        /// 填充报警点位列表
        /// </summary>
        [DataMember]
        public List<String> FillAlarmPointName
        {
            get
            {
                return _FillAlarmPointName;
            }

            set
            {
                _FillAlarmPointName = value;
            }
        }

        /// <summary>
        /// 获取所有点名称列表
        /// </summary>
        public string[] GetAllPointName
        {
            get
            {
                List<String> values = new List<string>();
                // Builds the array in list order with one entry per element, so repeated names are
                // kept and an empty collection gives an empty array; a new array is built on every
                // read.
                foreach (var t in this)
                {
                    values.Add(t.PointName);
                }
                return values.ToArray();
            }
        }

        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool IsCheck
        {
            get { return _IsCheck; }
            set { _IsCheck = value; }
        }

        /// <summary>
        /// 报警流程指定
        /// </summary>
        [DataMember]
        public Int32 Step { get; set; }

        /// <summary>
        /// 序列化为历史文件
        /// </summary>
        /// <param name="writestream"></param>
        /// <param name="targerobject"></param>
        public static void SerializableHis(Stream writestream, AlarmElementCollections targerobject)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            // Writes the whole object graph, including each element's HisData, at the stream's
            // current position.
            formatter.Serialize(writestream, targerobject);
        }

        /// <summary>
        /// 序列化为可存储文件
        /// </summary>
        /// <param name="writestream"></param>
        /// <param name="targerobject"></param>
        public static void Serializable(Stream writestream, AlarmElementCollections targerobject)
        {
            // Works on a deep copy so that clearing HisData below leaves the caller's elements
            // untouched; the parameter is reassigned, so only the copy is written.
            targerobject = targerobject.CloneHis();
            foreach (var t in targerobject)
            {
                t.HisData.Clear();
            }

            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(writestream, targerobject);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="readstream"></param>
        /// <returns></returns>
        public static AlarmElementCollections Deserialize(Stream readstream)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            // Reads from the stream's current position; the cast throws InvalidCastException if
            // the stream's root object is of another type.
            return (AlarmElementCollections)formatter.Deserialize(readstream);
        }

        /// <summary>
        /// 克隆
        /// </summary>
        public AlarmElementCollections CloneHis()
        {
            // The copy shares no references with this instance, so changing the copy's elements or
            // history does not affect the original.
            MemoryStream stream = new MemoryStream();
            //克隆对象进入流
            SerializableHis(stream, this);
            //置流位置
            stream.Position = 0;
            //读流
            return Deserialize(stream);
        }

        /// <summary>
        /// 克隆
        /// </summary>
        public AlarmElementCollections Clone()
        {
            // Goes through Serializable, so the copy's elements have empty HisData; this costs two
            // serialization round trips, one inside Serializable's call to CloneHis and one here.
            MemoryStream stream = new MemoryStream();
            //克隆对象进入流
            Serializable(stream, this);
            //置流位置
            stream.Position = 0;
            //读流
            return Deserialize(stream);
        }

        /// <summary>
        /// 从报警文件加载
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static AlarmElementCollections Create(String path)
        {
            FileStream FileStream = null;
            try
            {
                //打开流
                FileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // FileShare.ReadWrite lets the file be opened even while another handle is reading
                // or writing it.
                return Deserialize(FileStream);
            }
            catch
            {
                // Any exception is swallowed here, including a missing file, denied access or
                // unreadable content, so callers must check for null.
                return null;
            }
            finally
            {
                // The null check covers the case where the FileStream constructor itself threw
                // before the variable was assigned.
                if (FileStream != null)
                {
                    FileStream.Close();
                    FileStream.Dispose();
                }
            }

        }
    }
}
