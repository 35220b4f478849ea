using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Valvario.Common;
using Valvario.Compress;
using Valvario.DataContract.FileData;

namespace Valvario.HIS
{
    /// <summary>
    /// Queries, in the forms NetClient and the client tools read.
    /// </summary>
    public partial class Service
    {
        /// <summary>
        /// The block holding start: its head, then its packed body when it is the point's last block
        /// (NextDataFile 0), else its rows plain; empty when the point has no history.
        /// </summary>
        public Stream GetHisData(string PointName, DateTime start, DateTime end)
        {
            MemoryStream stream = new MemoryStream();
            lock (store)
            {
                PcwData block = FindBlock(PointName, start.GetUtcTime());
                if (block != null) WriteBlock(stream, block, true);
            }
            stream.Position = 0;
            return stream;
        }

        public Stream GetNextHisData(HisData headData)
        {
            return GetBlock(headData.NextDataFile, headData.NextDataOffset);
        }

        public Stream GetPreHisData(HisData headData)
        {
            return GetBlock(headData.PrevDataFile, headData.PrevDataOffset);
        }

        /// <summary>
        /// Rows received and not yet stored: a head (NextDataFile -1: the MCB holds the newer rows)
        /// and the packed rows.
        /// </summary>
        public Stream GetBufferData(string PointName)
        {
            HisData head = new HisData { NextDataFile = -1 };
            MemoryStream body = new MemoryStream();
            HisRowData.WriteAll(body, head, bufferManage.GetRows(Key(PointName)));
            MemoryStream stream = new MemoryStream();
            HisData.WriteOnly(stream, head);
            body.WriteTo(stream);
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// One row per step (seconds) from start to end, the value held at that time, 13-byte rows compressed.
        /// </summary>
        public Stream GetStepHisData(string PointName, DateTime start, DateTime end, int step)
        {
            MemoryStream stream = new MemoryStream();
            HisRowData.WriteAllNoName(stream, StepRows(PointName, start, end, step));
            return Compressed(stream);
        }

        /// <summary>
        /// As GetStepHisData, 9-byte rows (value, state).
        /// </summary>
        public Stream GetStepHisDataProxy(string PointName, DateTime start, DateTime end, int step)
        {
            MemoryStream stream = new MemoryStream();
            HisRowData.WriteAll_NoName_NoTime(stream, StepRows(PointName, start, end, step));
            return Compressed(stream);
        }

        /// <summary>
        /// The row in force at Time (the last one not after it); null when there is none.
        /// </summary>
        public HisRowData GetHisPointMoment(string PointName, DateTime Time)
        {
            HisRowData row;
            lock (store)
                row = ReadRows(PointName, Time.GetUtcTime(), Time.GetUtcTime()).LastOrDefault(r => r.PointTime <= Time.GetUtcTime());
            if (row != null) row.PointName = PointName;
            return row;
        }

        /// <summary>
        /// The last stored row of each point that has one, as 28-byte named rows.
        /// </summary>
        public Stream GetPointLastValue(string[] PointNames)
        {
            List<HisRowData> rows = new List<HisRowData>();
            lock (store)
                foreach (string name in PointNames)
                {
                    HisRowData row = LastRows(name).LastOrDefault();
                    if (row != null)
                    {
                        row.PointName = name;
                        rows.Add(row);
                    }
                }
            MemoryStream stream = new MemoryStream();
            HisRowData.WriteAll(stream, rows);
            return stream;
        }

        private Stream GetBlock(int file, int offset)
        {
            MemoryStream stream = new MemoryStream();
            lock (store)
                if (file > 0) WriteBlock(stream, Block(file, offset), false);
            stream.Position = 0;
            return stream;
        }

        private void WriteBlock(Stream stream, PcwData block, bool packedLast)
        {
            byte[] data = ReadBlock(block);
            if (data == null) return;
            HisData head;
            IList<HisRowData> rows = ReadRows(data, out head);
            if (packedLast && head.NextDataFile == 0)
            {
                stream.Write(data, 0, data.Length);
                return;
            }
            HisData.WriteOnly(stream, head);
            HisRowData.WriteAllNoName(stream, rows);
        }

        /// <summary>
        /// The rows at start, start+step, ... end, each with the value of the last row not after it;
        /// with step 0 or less the stored rows from start to end.
        /// </summary>
        private List<HisRowData> StepRows(string PointName, DateTime start, DateTime end, int step)
        {
            int from = start.GetUtcTime(), to = end.GetUtcTime();
            List<HisRowData> rows;
            lock (store)
                rows = ReadRows(PointName, from, to);
            if (step <= 0) return rows.Where(row => row.PointTime >= from && row.PointTime <= to).ToList();
            List<HisRowData> result = new List<HisRowData>();
            int i = -1;
            for (long time = from; time <= to; time += step)
            {
                while (i + 1 < rows.Count && rows[i + 1].PointTime <= time) i++;
                if (i >= 0) result.Add(new HisRowData { PointTime = (int)time, PointValue = rows[i].PointValue, PointState = rows[i].PointState });
            }
            return result;
        }

        private static Stream Compressed(MemoryStream stream)
        {
            return stream.Length == 0 ? (Stream)stream : new MemoryStream(ZipCompress.ValvarioCompressBoty(stream.ToArray()));
        }
    }
}
