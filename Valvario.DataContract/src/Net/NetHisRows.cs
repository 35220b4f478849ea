/*
 * Converts one point's history series to and from a compact binary form: a zero-padded UTF-8 name
 * of BaseConfig.PointNameLength bytes, an Int32 start time, an Int32 step, and then rows. When the
 * start time is -1, each row carries its own Int32 time before the Double value and state byte.
 * Otherwise rows omit the time, and Read rebuilds it as start plus step per row. ConvertWrite
 * builds this form from HisRowData, Write builds it from a NetHisRows object, and Read parses it
 * back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Valvario.Common;
using Valvario.DataContract.FileData;

namespace Valvario.DataContract.Net
{
    public class NetHisRows
    {
        private const int MaxCount = 10;

        public string PointName { get; set; }
        public int StartTime { get; set; }

        public int Step { get; set; }

        public List<OnlyNetHisRow> Rows
        {
            get { return hisRows; }
            set { hisRows = value; }
        }

        /// <summary>
        /// Appends under a lock on this instance, so concurrent AddHisRow calls do not interleave
        /// their additions.
        /// </summary>
        public void AddHisRow(string PointName, IList<OnlyNetHisRow> rows)
        {
            lock (this)
            {
                this.Rows.AddRange(rows);
            }
        }

        public static NetHisRows Read(System.IO.Stream stream)
        {
            NetHisRows nhr = new NetHisRows();
            System.IO.BinaryReader res = new System.IO.BinaryReader(stream);

            byte[] buff = new byte[BaseConfig.PointNameLength];
            res.Read(buff, 0, buff.Length);
            nhr.PointName = System.Text.Encoding.UTF8.GetString(buff).Replace("\0", "");

            nhr.StartTime = res.ReadInt32();
            nhr.Step = res.ReadInt32();
            OnlyNetHisRow x;
            if (nhr.StartTime == -1)
            {
                // Explicit-time rows are 13 bytes, and reading stops when fewer remain; this
                // relies on a stream that reports Length.
                while ((stream.Length - stream.Position) >= OnlyNetHisRow.Length)
                {
                    x = new OnlyNetHisRow();
                    x.PointTime = res.ReadInt32();
                    x.PointValue = res.ReadDouble();
                    x.PointState = res.ReadByte();
                    nhr.Rows.Add(x);
                }
            }
            else
            {
                int nowTime = nhr.StartTime;
                // Step rows are 9 bytes because the 4-byte time is absent; with StartTime 100 and
                // Step 5 the rows get times 100, 105, 110 and so on.
                while ((stream.Length - stream.Position) >= (OnlyNetHisRow.Length - 4))
                {

                    x = new OnlyNetHisRow();
                    x.PointTime = nowTime;
                    x.PointValue = res.ReadDouble();
                    x.PointState = res.ReadByte();

                    nhr.Rows.Add(x);
                    nowTime += nhr.Step;
                }
            }

            return nhr;
        }

        public static void ConvertWrite(System.IO.Stream stream, string PointName, IList<HisRowData> hisdata, int Step)
        {
            // An empty list writes nothing, not even the header.
            if (hisdata.Count > 0)
            {
                int time = hisdata[0].PointTime;
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(stream);
                byte[] w = System.Text.Encoding.UTF8.GetBytes(PointName);
                Array.Resize(ref w, (int)BaseConfig.PointNameLength);
                bw.Write(w);
                // A positive Step selects step mode and stores only the first row's time, so Read
                // rebuilds every later time from Step; otherwise -1 marks rows with explicit
                // times.
                bw.Write(Step > 0 ? time : -1);
                bw.Write(Step);

                if (Step > 0)
                {
                    foreach (HisRowData item in hisdata)
                    {
                        bw.Write(item.PointValue);
                        bw.Write(item.PointState);
                    }
                }
                else
                {
                    foreach (HisRowData item in hisdata)
                    {
                        bw.Write(item.PointTime);
                        bw.Write(item.PointValue);
                        bw.Write(item.PointState);
                    }
                }
            }
        }

        public static void Write(System.IO.Stream stream, NetHisRows hisdata)
        {
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(stream);
            byte[] w = System.Text.Encoding.UTF8.GetBytes(hisdata.PointName);
            Array.Resize(ref w, (int)BaseConfig.PointNameLength);
            bw.Write(w);
            bw.Write(hisdata.StartTime);
            bw.Write(hisdata.Step);
            OnlyNetHisRow x;
            // Here the mode follows StartTime rather than Step, matching how Read decides.
            if (hisdata.StartTime == -1)
            {
                foreach (OnlyNetHisRow item in hisdata.Rows)
                {
                    x = item;
                    bw.Write(x.PointTime);
                    bw.Write(x.PointValue);
                    bw.Write(x.PointState);
                }
            }
            else
            {
                foreach (OnlyNetHisRow item in hisdata.Rows)
                {
                    x = item;
                    bw.Write(x.PointValue);
                    bw.Write(x.PointState);
                }
            }
        }

        private List<OnlyNetHisRow> hisRows = new List<OnlyNetHisRow>();
    }
}
