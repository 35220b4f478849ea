using Valvario.DataContract.TableData;
using Valvario.Common.ConfigWork;
using Valvario.DataContract.Runtime;
using Valvario.Common.Data.DDM;
using System.Data.OracleClient;
using Valvario.DataContract.FileData;

namespace Valvario.Syn
{
    /// <summary>
    /// DBMS专门负责DDM-Oracle与Apace.RTDBS的连接处理细节
    /// </summary>
    public class DBMS : AccessValvarioRTDBS, ISynchroContract
    {
        /// <summary>
        /// Typed view of the data-source context, set once in the constructor.
        /// </summary>
        private DDMConfig.OnlydataSource _onlydatasource = null;
        public DBMS(BaseElement context)
            : base(context)
        {
            // The cast throws InvalidCastException if the context is not an OnlydataSource
            // element.
            _onlydatasource = (DDMConfig.OnlydataSource)context;
        }
        #region 解决方案中的类的配置

        /// <summary>
        /// A getter-only auto-property with no initializer, so rules stays null unless set in this
        /// class.
        /// </summary>
        protected override BaseElement[] rules { get;}

        #endregion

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
        /// 停止DBMS服务
        /// </summary>
        public override void Stop()
        {
            base.Stop();
        }
    }
}
