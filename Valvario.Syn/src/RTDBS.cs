/*
 * Synchronizer that copies the points the rules select into another MCB. Start subscribes
 * WriteRealData to OnSynchro and starts the base timer. Each period, GetRulesData gathers the
 * points, and WriteRealData renames them under the configured service and directory and sends them
 * through the shared NetClient.
 */
using System.Collections.Generic;
using System.Linq;
using Valvario.Common.ConfigWork;
using System.Data.OracleClient;
using Valvario.DataContract.FileData;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;

namespace Valvario.Syn
{
    /// <summary>
    /// RTDB专门负责Apace.RTDBS的Rtdbs到Apace.RTDBS.Rtdbs同步的处理细节
    /// </summary>
    class RTDBS : AccessValvarioRTDBS, ISynchroContract
    {
        private DDMConfig.OnlyRTDBS _onlyrtdbs = null;
        public RTDBS(BaseElement context)
            : base(context)
        {
            _onlyrtdbs = (DDMConfig.OnlyRTDBS)context;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            Stop();
        } 

        protected override BaseElement[] rules { get { return _onlyrtdbs.synchroRule.Items.ToArray(); } }

        public override void Start()
        {
            OnSynchro += WriteRealData;
            base.Start();
        }

        protected override List<McbData> GetSynchroData()
        {
            return GetRulesData();
        }

        /// <summary>
        /// Writes the values (time and value) into the MCB of serviceName.directoryName, each point
        /// under its own point name in that directory.
        /// </summary>
        private void WriteRealData(object sender, SynchroEventArgs e)
        {
            string target = _onlyrtdbs.serviceName.Text + "." + _onlyrtdbs.directoryName.Text;
            // Example: serviceName "S", directoryName "D" and BindingName "P1" give PointName
            // "S.D.P1"; only time and value are copied, and the array goes to SetRealDataCollect
            // with "S.D" as target.
            Net.SetRealDataCollect(e.DataBody.Select(d => new McbData() { PointName = target + "." + d.BindingName, PointTime = d.PointTime, PointValue = d.PointValue }).ToArray(), target);
        }

        /// <summary>
        /// 停止RTDBS服务
        /// </summary>
        public override void Stop()
        {
            base.Stop();
        }
    }
}
