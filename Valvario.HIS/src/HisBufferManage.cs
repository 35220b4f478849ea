using System;
using System.Collections.Generic;
using Valvario.DataContract.FileData;
using Valvario.Cached;
namespace Valvario.HIS
{
    public partial class HisBufferManage
    {
        /// <summary>
        /// Starts with an empty buffer dictionary, so no row buffer exists until one is added under
        /// its string key.
        /// </summary>
        public HisBufferManage()
        {
            buffer = new Dictionary<string, RowBuffer>();
        }

        /// <summary>
        /// Rows of each point received and not yet written to the block files.
        /// </summary>
        private Dictionary<string, RowBuffer> buffer;

        public void Add(string pointName, IEnumerable<HisRowData> rows)
        {
            lock (buffer)
            {
                if (!buffer.ContainsKey(pointName)) buffer.Add(pointName, new RowBuffer());
                buffer[pointName].AddRange(rows);
            }
        }

        /// <summary>
        /// Drops the first count rows of a point (those now written).
        /// </summary>
        public void Remove(string pointName, int count)
        {
            lock (buffer)
                if (buffer.ContainsKey(pointName)) buffer[pointName].RemoveRange(0, Math.Min(count, buffer[pointName].Count));
        }

        public HisRowData[] GetRows(string pointName)
        {
            lock (buffer)
                return buffer.ContainsKey(pointName) ? buffer[pointName].ToArray() : new HisRowData[0];
        }
    }
}
