using System.Collections.Generic;
using System.IO;
using System.Linq;
using Valvario.Common.ConfigWork;
using System.Net.Sockets;
using Valvario.DataContract.FileData;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;

namespace Valvario.Syn
{
    /// <summary>
    /// Peer2Peer专门负责DDM-UDP与Apace.RTDBS的连接处理细节
    /// </summary>
    class UDP : AccessValvarioRTDBS, ISynchroContract
    {
        /// <summary>
        /// Typed view of the context, set once in the constructor.
        /// </summary>
        private DDMConfig.OnlyUDP _onlyudp = null;

        public UDP(BaseElement context)
            : base(context)
        {
            // The cast throws InvalidCastException if the context is not an OnlyUDP element.
            _onlyudp = (DDMConfig.OnlyUDP)context;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // This method hides the base Dispose; both paths end in a Stop call.
            Stop();
        } 

        protected override BaseElement[] rules { get { return _onlyudp.synchroRule.Items.ToArray(); } }

        public override void Start()
        {
            OnSynchro += SendDatagrams;
            base.Start();
        }

        protected override List<McbData> GetSynchroData()
        {
            return GetRulesData();
        }

        /// <summary>
        /// Sends the values to endpointAddress:port in the form UdpNet (007) reads: datagrams of
        /// McbData network records (27 bytes: full point name UTF-8 zero-padded to 15 bytes, int
        /// time, double value; McbData.WriteNetWorkAll), at most 2000 records each.
        /// </summary>
        private void SendDatagrams(object sender, SynchroEventArgs e)
        {
            using (UdpClient client = new UdpClient())
            {
                for (int i = 0; i < e.DataBody.Count; i += 2000)
                {
                    MemoryStream datagram = new MemoryStream();
                    McbData.WriteNetWorkAll(datagram, e.DataBody.Skip(i).Take(2000).ToList());
                    client.Send(datagram.ToArray(), (int)datagram.Length, _onlyudp.endpointAddress, int.Parse(_onlyudp.port));
                }
            }
        }

        /// <summary>
        /// 停止UDP服务
        /// </summary>
        public void Stop()
        {
            base.Stop();
        }
    }
}
