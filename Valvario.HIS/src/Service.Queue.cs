using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Messaging;
using Valvario.Common;
using Valvario.Common.Error;
using Valvario.DataContract.FileData;

namespace Valvario.HIS
{
    /// <summary>
    /// Ingest: rows go to the distribution queue, from there each point's rows to the processing
    /// queue the point is linked to, whose handler writes them to the block files; block edits go
    /// through the modification queue.
    /// </summary>
    public partial class Service
    {
        private static string msmqHispath;
        private static string msmqAchpath;
        private static int hisPorcessMQCount;

        private List<MessageQueue> processHiss;
        private MessageQueue dataDistribution;
        private MessageQueue processAch;
        private Dictionary<string, int> PointLinkPorcess;
        private readonly HisBufferManage bufferManage = new HisBufferManage();

        /// <summary>
        /// Queue paths and count; the licence that could set them is not read here, so the defaults hold.
        /// </summary>
        private static void old_acctor_mc()
        {
            msmqHispath = @".\private$\valvariohis{0}";
            msmqAchpath = @".\private$\valvarioach{0}";
            hisPorcessMQCount = 5;
        }

        public int GetMaxPointCount { get { return ProtectClass.MaxPoint; } }

        public void AddNewRows(HisRowData[] values)
        {
            if (values != null && values.Length > 0) dataDistribution.Send(values);
        }

        public void AddNewRowStream(Stream values)
        {
            AddNewRows(HisRowData.ReadAll(BaseConfig.ReadNetStreamToMemory(values, false), false).ToArray());
        }

        /// <summary>
        /// Queues the repacking of the block at (filename, headData.Position) with values, the
        /// block's rows as edited; false when there is no such block or the rows do not fit.
        /// </summary>
        public bool UpdateHisData(int filename, HisData headData, HisRowData[] values)
        {
            PcwData block = Block(filename, headData.Position);
            lock (store)
                if (ReadBlock(block) == null) return false;
            if (values == null || values.Length == 0 || HisRowData.WriteAll(new MemoryStream(), new HisData(), values).Count > 0) return false;
            processAch.Send(new object[] { filename, block.Offset, values });
            return true;
        }

        private void Service_ReceiveCompleted(object sender, ReceiveCompletedEventArgs e)
        {
            try
            {
                HisRowData[] rows = (HisRowData[])dataDistribution.EndReceive(e.AsyncResult).Body;
                foreach (IGrouping<string, HisRowData> point in rows.GroupBy(row => Key(row.PointName)))
                {
                    int queue;
                    lock (PointLinkPorcess)
                        if (!PointLinkPorcess.TryGetValue(point.Key, out queue))
                            PointLinkPorcess.Add(point.Key, queue = PointLinkPorcess.Count % processHiss.Count);
                    bufferManage.Add(point.Key, point);
                    processHiss[queue].Send(point.ToArray());
                }
            }
            catch (Exception ex)
            {
                LogEvents.writeSysLog(BaseConfig.ServiceDirName + ".His", "分发历史数据时发生异常:" + ex.Message);
            }
            dataDistribution.BeginReceive();
        }

        private void processHis_ReceiveCompleted(object sender, ReceiveCompletedEventArgs e)
        {
            MessageQueue queue = (MessageQueue)sender;
            try
            {
                HisRowData[] rows = (HisRowData[])queue.EndReceive(e.AsyncResult).Body;
                string pointName = Key(rows[0].PointName);
                lock (store)
                    WriteRows(pointName, rows);
                bufferManage.Remove(pointName, rows.Length);
            }
            catch (Exception ex)
            {
                LogEvents.writeSysLog(BaseConfig.ServiceDirName + ".His", "保存历史数据时发生异常:" + ex.Message);
            }
            queue.BeginReceive();
        }

        private void processAch_ReceiveCompleted(object sender, ReceiveCompletedEventArgs e)
        {
            try
            {
                object[] update = (object[])processAch.EndReceive(e.AsyncResult).Body;
                lock (store)
                    RewriteBlock(Block((int)update[0], (int)update[1]), (HisRowData[])update[2]);
            }
            catch (Exception ex)
            {
                LogEvents.writeSysLog(BaseConfig.ServiceDirName + ".His", "修改历史数据时发生异常:" + ex.Message);
            }
            processAch.BeginReceive();
        }
    }
}
