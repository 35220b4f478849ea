using Valvario.DataContract.TableData;
using Valvario.Common.ConfigWork;
using Valvario.DataContract.Runtime;
using Valvario.Common.Data.DDM;
using System.Net.Sockets;
using Valvario.DataContract.FileData;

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

        protected override BaseElement[] rules { get;}

        /// <summary>
        /// 停止UDP服务
        /// </summary>
        public void Stop()
        {
            base.Stop();
        }
    }
}
