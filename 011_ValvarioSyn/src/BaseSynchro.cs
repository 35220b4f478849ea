using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using Valvario.Common.ConfigWork;
using Valvario.Common.Data;
using Valvario.DataContract.Runtime;
using Valvario.DataContract.TableData;
using Valvario.Common.Data.DDM;
using Valvario.DataContract.FileData;

namespace Valvario.Syn
{
    public abstract partial class BaseSynchro : IDisposable
    {
        /// <summary>
        /// 同步表字段规则
        /// </summary>
        private DDMConfig.rule[] _rules;


        /// <summary>
        /// Timer that drives the periodic synchronization.
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// 同步处理设置
        /// </summary>
        private BaseElement _processContext;

        /// <summary>
        /// ddm配置规则
        /// </summary>
        protected abstract BaseElement[] rules { get; }

        #region 事件
        /// <summary>
        /// Subscribers receive the converted McbData list through SynchroEventArgs.
        /// </summary>
        public delegate void SynchroEventHandler(object sender, SynchroEventArgs e);
        public event SynchroEventHandler OnSynchro;
        #endregion

        /// <summary>
        /// 源数据转化为ddm.xml规范数据，并由OnSynchro引发同步
        /// </summary>
        protected abstract List<McbData> GetSynchroData();

        #region 接口成员

        /// <summary>
        /// 更改同步处理脚本（运行过程中更改）
        /// </summary>
        protected BaseElement ProcessContext
        { set { _processContext = value; } }
        #endregion

        /// <summary>
        /// The context is kept as given; derived classes cast it to their own config type.
        /// </summary>
        public BaseSynchro(BaseElement context)
        {
            _processContext = context;
        }
        /// <summary>
        /// Disposing only stops the synchronizer, so Stop must be safe to reach through Dispose.
        /// </summary>
        public void Dispose()
        {
            Stop();
        }
    }

    /// <summary>
    /// Carries one batch of converted data to OnSynchro subscribers.
    /// </summary>
    public class SynchroEventArgs : EventArgs
    { 
        /// <summary>
        /// Starts as an empty list, so a batch with no setter call holds no rows rather than null.
        /// </summary>
        private List<McbData> _dataBody = new List<McbData>();

        /// <summary>
        /// 同步的数据（以列表结构存储）
        /// </summary>
        public List<McbData> DataBody
        {
            set { _dataBody = value;  }
        }
    }
}
