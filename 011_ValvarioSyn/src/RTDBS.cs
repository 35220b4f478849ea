using Valvario.DataContract.TableData;
using Valvario.Common.ConfigWork;
using Valvario.DataContract.Runtime;
using Valvario.Common.Data.DDM;
using System.Data.OracleClient;
using Valvario.DataContract.FileData;

namespace Valvario.Syn
{
    /// <summary>
    /// RTDB专门负责Apace.RTDBS的Rtdbs到Apace.RTDBS.Rtdbs同步的处理细节
    /// </summary>
    class RTDBS : AccessValvarioRTDBS, ISynchroContract
    {
        /// <summary>
        /// Typed view of the context, set once in the constructor.
        /// </summary>
        private DDMConfig.OnlyRTDBS _onlyrtdbs = null;
        public RTDBS(BaseElement context)
            : base(context)
        {
            // The cast throws InvalidCastException if the context is not an OnlyRTDBS element.
            _onlyrtdbs = (DDMConfig.OnlyRTDBS)context;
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

        protected override BaseElement[] rules {get;}

        /// <summary>
        /// 停止RTDBS服务
        /// </summary>
        public override void Stop()
        {
            base.Stop();
        }
    }
}
