using Valvario.DataContract.TableData;
using Valvario.Common.ConfigWork;
using Valvario.DataContract.Runtime;
using Valvario.Common.Data.DDM;
using Valvario.DataContract.FileData;

namespace Valvario.Syn
{
    /// <summary>
    /// File专门负责DDM-File与Apace.RTDBS的连接处理细节
    /// </summary>
    class Files : AccessValvarioRTDBS, ISynchroContract
    {
        /// <summary>
        /// Typed view of the context, set once in the constructor.
        /// </summary>
        private DDMConfig.OnlyFILE _onlyfile = null;
        public Files(BaseElement context)
            : base(context)
        {
            // The cast throws InvalidCastException if the context is not an OnlyFILE element.
            _onlyfile = (DDMConfig.OnlyFILE)context;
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

        protected override BaseElement[] rules { get; }

        /// <summary>
        /// 停止Files服务
        /// </summary>
        public override void Stop()
        {
            base.Stop();
        }
    }
}
