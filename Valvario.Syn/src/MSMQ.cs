using System.Collections.Generic;
using Valvario.Common.ConfigWork;
using System.Messaging;
using Valvario.DataContract.FileData;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;

namespace Valvario.Syn
{
    /// <summary>
    /// MSMQ专门负责DDM-MSMQ与Apace.RTDBS的连接处理细节
    /// </summary>
    public class MSMQ : AccessValvarioRTDBS, ISynchroContract
    {
        /// <summary>
        /// Typed view of the context, set once in the constructor.
        /// </summary>
        private DDMConfig.OnlyMSMQ _onlymsmq = null;
        public MSMQ(BaseElement context)
            : base(context)
        {
            // The cast throws InvalidCastException if the context is not an OnlyMSMQ element.
            _onlymsmq = (DDMConfig.OnlyMSMQ)context;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // This method hides the base Dispose; a call through a BaseSynchro reference runs the
            // base one, and both end in Stop.
            Stop();
        }

        protected override BaseElement[] rules { get { return _onlymsmq.synchroRule.Items.ToArray(); } }

        public override void Start()
        {
            OnSynchro += SendMessage;
            base.Start();
        }

        protected override List<McbData> GetSynchroData()
        {
            return GetRulesData();
        }

        /// <summary>
        /// Sends one message to the queue at path (created if missing): a string[] of one line per
        /// point, the dataFormat fields joined by ",", BinaryMessageFormatter.
        /// </summary>
        private void SendMessage(object sender, SynchroEventArgs e)
        {
            string path = _onlymsmq.path.Text;
            if (!MessageQueue.Exists(path))
                MessageQueue.Create(path, false);
            using (MessageQueue queue = new MessageQueue(path, false, true))
            {
                queue.Formatter = new BinaryMessageFormatter();
                queue.Send(FormatRows(e.DataBody, _onlymsmq.dataFormat.Text, ",").ToArray());
            }
        }

        /// <summary>
        /// 停止MSMQ服务
        /// </summary>
        public override void Stop()
        {
            base.Stop();
        }
    }
}
