using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Valvario.Cached;
using Valvario.Common;
using Valvario.DataContract.FileData;

namespace Valvario.HIS
{
    /// <summary>
    /// Block store of the history service. The rows of a point are a chain of blocks of BlockSize
    /// bytes, each a HisData head (Prev/Next file and offset, first and last row) and the packed
    /// HisRowData body, in the files Data\RTDBS\NNNNNN.DAT (up to HisFileSize each); the first
    /// block of each point is kept in the index Data\MAP\{directory}.MAP (PcwData entries).
    /// Callers hold the store lock.
    /// </summary>
    public abstract class HisServiceBase
    {
        protected readonly object store = new object();
        private readonly Dictionary<int, HisFileWork> files = new Dictionary<int, HisFileWork>();
        private readonly IDictionary<string, PcwData> first;
        private readonly Dictionary<string, PcwData> last = new Dictionary<string, PcwData>();
        private int fileName = 1;

        private static int BlockSize { get { return BaseConfig.HisRowSize * BaseConfig.GetMaxHisRowCount; } }
        private static string IndexPath { get { return BaseConfig.MapBaseDir + BaseConfig.ServiceDirName + BaseConfig.MapBaseExc; } }

        protected HisServiceBase()
        {
            Directory.CreateDirectory(BaseConfig.DataBaseDir);
            Directory.CreateDirectory(BaseConfig.MapBaseDir);
            foreach (string path in Directory.GetFiles(BaseConfig.DataBaseDir, "*" + BaseConfig.DataBaseExc))
            {
                int n;
                if (int.TryParse(Path.GetFileNameWithoutExtension(path), out n)) fileName = Math.Max(fileName, n);
            }
            using (FileStream index = new FileStream(IndexPath, FileMode.OpenOrCreate))
                first = PcwData.ReadAll(index);
            foreach (PcwData point in first.Values)
            {
                PcwData block = point;
                for (HisData head; (head = ReadHead(block)) != null && head.NextDataFile > 0; )
                    block = Block(head.NextDataFile, head.NextDataOffset);
                last[point.PointName] = block;
            }
        }

        /// <summary>
        /// The name as the 15-byte name fields keep it.
        /// </summary>
        protected static string Key(string pointName)
        {
            byte[] name = Encoding.UTF8.GetBytes(pointName ?? string.Empty);
            Array.Resize(ref name, Math.Min(name.Length, (int)BaseConfig.PointNameLength));
            return Encoding.UTF8.GetString(name).Replace("\0", "");
        }

        protected static PcwData Block(int file, long offset)
        {
            return new PcwData { FileName = file, Offset = (int)offset };
        }

        private HisFileWork Work(int file)
        {
            HisFileWork work;
            if (!files.TryGetValue(file, out work))
                files[file] = work = new HisFileWork(BaseConfig.DataBaseDir + file.ToString("D" + BaseConfig.DataFileNameLength) + BaseConfig.DataBaseExc);
            return work;
        }

        /// <summary>
        /// The bytes of a stored block (head and body); null when no block is there.
        /// </summary>
        protected byte[] ReadBlock(PcwData block)
        {
            if (block.FileName <= 0 || block.FileName > fileName || block.Offset < 0 || block.Offset % BlockSize != 0
                || block.Offset + BlockSize > Work(block.FileName).Length) return null;
            byte[] data = ValvarioCachedManage.Get(block.FileName, block.Offset);
            if (data == null)
            {
                HisData head = HisData.ReadOnly(Work(block.FileName), block.Offset);
                data = Work(block.FileName).Read(block.Offset, HisData.Length + Math.Min(Math.Max(head.BodySize, 0), BlockSize - HisData.Length));
                ValvarioCachedManage.Set(block.FileName, block.Offset, data);
            }
            return data;
        }

        protected HisData ReadHead(PcwData block)
        {
            byte[] data = ReadBlock(block);
            return data == null ? null : HisData.ReadOnly(new MemoryStream(data));
        }

        /// <summary>
        /// The rows of a block's bytes (none for an empty block) and its head.
        /// </summary>
        protected static IList<HisRowData> ReadRows(byte[] data, out HisData head)
        {
            MemoryStream stream = new MemoryStream(data);
            head = HisData.ReadOnly(stream);
            return head.Time == 0 ? new List<HisRowData>() : HisRowData.ReadAll(stream, head);
        }

        /// <summary>
        /// The block holding time start: the first whose last row is not before start, else the
        /// point's last block; null when the point has no history.
        /// </summary>
        protected PcwData FindBlock(string pointName, int start)
        {
            PcwData block;
            if (!first.TryGetValue(Key(pointName), out block)) return null;
            for (HisData head; (head = ReadHead(block)) != null && head.LasTime < start && head.NextDataFile > 0; )
                block = Block(head.NextDataFile, head.NextDataOffset);
            return block;
        }

        /// <summary>
        /// The stored rows of a point from the block before the one holding start (which holds the
        /// value at start) up to the block holding end.
        /// </summary>
        protected List<HisRowData> ReadRows(string pointName, int start, int end)
        {
            List<HisRowData> rows = new List<HisRowData>();
            PcwData block = FindBlock(pointName, start);
            HisData head = block == null ? null : ReadHead(block);
            if (head != null && head.PrevDataFile > 0) block = Block(head.PrevDataFile, head.PrevDataOffset);
            for (byte[] data; block != null && (data = ReadBlock(block)) != null; )
            {
                rows.AddRange(ReadRows(data, out head));
                block = head.NextDataFile > 0 && head.LasTime < end ? Block(head.NextDataFile, head.NextDataOffset) : null;
            }
            return rows;
        }

        /// <summary>
        /// The rows of the point's last block.
        /// </summary>
        protected IList<HisRowData> LastRows(string pointName)
        {
            PcwData block;
            HisData head;
            return last.TryGetValue(Key(pointName), out block) ? ReadRows(ReadBlock(block), out head) : new List<HisRowData>();
        }

        /// <summary>
        /// Appends rows of one point (in time order) to its last block, chaining new blocks as
        /// blocks fill; rows not later than the last stored one are dropped by the packing.
        /// </summary>
        protected void WriteRows(string pointName, IList<HisRowData> rows)
        {
            PcwData block;
            pointName = Key(pointName);
            if (!last.TryGetValue(pointName, out block))
            {
                first[pointName] = block = NewBlock();
                block.PointName = pointName;
                using (FileStream index = new FileStream(IndexPath, FileMode.Append))
                    PcwData.WriteOnly(index, block);
            }
            HisData head = ReadHead(block);
            while (true)
            {
                List<HisRowData> surplus = HisRowData.WriteAll(Work(block.FileName), head, rows, block.Offset + HisData.Length + head.BodySize);
                if (surplus.Count > 0)
                {
                    PcwData next = NewBlock();
                    head.NextDataFile = next.FileName;
                    head.NextDataOffset = next.Offset;
                    WriteHead(block, head);
                    head = new HisData { PrevDataFile = block.FileName, PrevDataOffset = block.Offset };
                    block = next;
                    rows = surplus;
                    continue;
                }
                WriteHead(block, head);
                break;
            }
            last[pointName] = block;
        }

        /// <summary>
        /// Packs rows anew into a stored block, keeping its links; false when there is no block or
        /// the rows do not fit in one.
        /// </summary>
        protected bool RewriteBlock(PcwData block, IList<HisRowData> rows)
        {
            HisData old = ReadHead(block);
            if (old == null || rows.Count == 0 || HisRowData.WriteAll(new MemoryStream(), new HisData(), rows).Count > 0) return false;
            HisData head = new HisData { PrevDataFile = old.PrevDataFile, PrevDataOffset = old.PrevDataOffset, NextDataFile = old.NextDataFile, NextDataOffset = old.NextDataOffset };
            HisRowData.WriteAll(Work(block.FileName), head, rows, block.Offset + HisData.Length);
            WriteHead(block, head);
            return true;
        }

        private void WriteHead(PcwData block, HisData head)
        {
            HisData.WriteOnly(Work(block.FileName), head, block.Offset);
            ValvarioCachedManage.Remove(block.FileName, block.Offset);
        }

        /// <summary>
        /// A new empty block at the end of the current file, or of the next once HisFileSize is reached.
        /// </summary>
        private PcwData NewBlock()
        {
            if (Work(fileName).Length + BlockSize > BaseConfig.HisFileSize) fileName++;
            PcwData block = Block(fileName, Work(fileName).Length);
            Work(fileName).Length = block.Offset + BlockSize;
            return block;
        }
    }
}
