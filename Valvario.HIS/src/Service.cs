/*
 * Hosts the history service as one WCF instance that takes concurrent calls, so all calls and
 * queue callbacks share the fields set here. The constructor opens a non-transactional MSMQ queue
 * for history edits, creating it if absent. It also opens a family of history queues: one
 * distribution queue plus numbered processing queues. Each queue uses binary formatting and an
 * asynchronous receive routed to its handler. Queue setup and the optional cache setup each log
 * and swallow their own exceptions, so a queue failure leaves later queues unopened while the
 * cache step still runs.
 */
using Valvario.Common.Error;
using System;
using System.Collections.Generic;
using System.Messaging;

using Valvario.DataContract.Service;
using Valvario.DataContract.FileData;
using Valvario.Common;

using System.ServiceModel;
using Valvario.Common.ConfigWork.DDMConfig;
using Valvario.Cached;
using System.IO;


namespace Valvario.HIS
{
    /// <summary>
    /// ServiceBehavior(MaxItemsInObjectGraph = 2147483647)  控制WCF可传输数据的大小
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single,
        MaxItemsInObjectGraph = 2147483647 ,
        ConcurrencyMode=ConcurrencyMode.Multiple,
        Namespace="http://history-service.example")]
    public partial class Service : HisServiceBase,IHistoryContract  
    {
        public Service()
        {
            // The collections are built before any queue work, so they exist even if queue setup
            // throws; in that case dataDistribution stays null.
            processHiss = new List<MessageQueue>();
            dataDistribution = null;
            PointLinkPorcess = new System.Collections.Generic.Dictionary<string, int>();

            string path;
            try
            {
                //创建历史修改队列
                if (!MessageQueue.Exists(string.Format(msmqAchpath, BaseConfig.ServiceDirName)))
                {
                    MessageQueue.Create(string.Format(msmqAchpath, BaseConfig.ServiceDirName), false);
                }
                // Opened without exclusive receive access and with the connection cache enabled.
                processAch = new MessageQueue(string.Format(msmqAchpath, BaseConfig.ServiceDirName), false, true);
                processAch.ReceiveCompleted += new ReceiveCompletedEventHandler(processAch_ReceiveCompleted);
                processAch.Formatter = new BinaryMessageFormatter();
                // BeginReceive arms only one asynchronous receive; more messages arrive only if
                // the completion handler calls it again.
                processAch.BeginReceive();

                //创建消息队列处理消息
                for (int i = 0; i < hisPorcessMQCount; i++)
                {
                    // Index 0 is the distribution queue and each later index i becomes
                    // processHiss[i - 1]. With hisPorcessMQCount 4 the queues are base, base_1,
                    // base_2 and base_3, and processHiss holds three.
                    if (i == 0)//分发队列
                    {
                        path = (string.Format(msmqHispath, BaseConfig.ServiceDirName)).Replace("\0","");//(自动加0问题)
                        if (!MessageQueue.Exists(path))
                        {
                            MessageQueue.Create(path, false);
                        }
                        dataDistribution = new MessageQueue(path, false, true);
                        dataDistribution.ReceiveCompleted += new ReceiveCompletedEventHandler(Service_ReceiveCompleted);
                        dataDistribution.Formatter = new BinaryMessageFormatter();
                        dataDistribution.BeginReceive();
                    }
                    else
                    {
                        path = (string.Format(msmqHispath, BaseConfig.ServiceDirName)).Replace("\0", "") + "_" + i;//处理队列(自动加0问题)
                        if (!MessageQueue.Exists(path))
                        { MessageQueue.Create(path, false); }
                        processHiss.Add( new MessageQueue(path, false, true));
                        // i - 1 names the queue just added, because the list starts empty and
                        // gains one entry per iteration from i = 1.
                        processHiss[i - 1].ReceiveCompleted += new ReceiveCompletedEventHandler(processHis_ReceiveCompleted);
                        processHiss[i - 1].Formatter = new BinaryMessageFormatter();
                        processHiss[i - 1].BeginReceive();
                    }
                }
            }
            catch (Exception   ex)
            {
                LogEvents.writeSysLog(BaseConfig.ServiceDirName + ".His", "构造hisService是发生异常:"+ex.Message);
            }
            try
            {
                // If RunInfo is of another type the cast throws and the catch below logs it; the
                // flag matches "true" in any letter case.
                if (((valvarioDHIS)BaseConfig.RunInfo).isBueffer.ToLower() == "true")
                {
                    int temp = 0;
                    // A non-numeric BuefferSize skips cache creation without writing a log entry.
                    if (int.TryParse(((valvarioDHIS)BaseConfig.RunInfo).BuefferSize, out temp))
                    {
                        ValvarioCachedManage.CreateCachedManage(temp);
                    }
                }
                
            }
            catch (Exception ex)
            {
                LogEvents.writeSysLog(BaseConfig.ServiceDirName + ".His", "构造hisService是发生异常:" + ex.Message);
            }
        }

        private void processAchMess()
        { }

        static Service()
        {
            RenravanServer.Startup();
            old_acctor_mc();
        }
        /// <summary>
        /// Always reports success and does no work.
        /// </summary>
        internal static bool Init()
        {
            return true;
        }
    }
}
