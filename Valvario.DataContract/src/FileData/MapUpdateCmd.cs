/*
 * Carries a point name, a start time and an end time as ints, and a file number with an offset,
 * with no behavior of its own; each property just reads and writes its backing field.
 */
using System.Runtime.Serialization;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// 更新实时数据
    /// </summary>
    public class MapUpdateCmd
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
        /// 背景打开时间
        /// </summary>
        int startTime;
        public int StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
        int endTime;
        public int EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        /// <summary>
        /// An int file number paired with FileOffset, the same file-plus-offset shape as the link
        /// fields in HisData.
        /// </summary>
        int fileName;
        public int FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// 偏移地址
        /// </summary>
        int fileOffset;
        public int FileOffset
        {
            get { return fileOffset; }
            set { fileOffset = value; }
        }
    }
}
