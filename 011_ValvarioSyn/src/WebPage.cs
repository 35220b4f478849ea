using Valvario.DataContract.TableData;
using Valvario.Common.ConfigWork;
using Valvario.DataContract.Runtime;
using Valvario.Common.Data.DDM;
using System.Net.Sockets;
using System.Data.OracleClient;
using Valvario.DataContract.FileData;

namespace Valvario.Syn
{
    /// <summary>
    /// Webpage专门负责DDM-Webpage与Apace.RTDBS的连接处理细节
    /// </summary>
    public class WebPage : AccessValvarioRTDBS, ISynchroContract
    {
        /// <summary>
        /// Typed view of the context, set once in the constructor.
        /// </summary>
        private DDMConfig.OnlyWebPage _onlyWebPage = null;

        public WebPage(BaseElement context)
            : base(context)
        {
            // The cast throws InvalidCastException if the context is not an OnlyWebPage element.
            _onlyWebPage = (DDMConfig.OnlyWebPage)context;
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

        /// <summary>
        /// 停止WebPage服务
        /// </summary>
        public override void Stop()
        {
            base.Stop();
        }
    }
}
