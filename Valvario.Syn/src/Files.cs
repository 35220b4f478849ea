using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Valvario.Common;
using Valvario.Common.ConfigWork;
using Valvario.DataContract.FileData;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;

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

        protected override BaseElement[] rules { get { return _onlyfile.synchroRule.Items.ToArray(); } }

        public override void Start()
        {
            OnSynchro += WriteFile;
            base.Start();
        }

        protected override List<McbData> GetSynchroData()
        {
            return GetRulesData();
        }

        /// <summary>
        /// Appends one line per point (the dataFormat fields joined by partition) to
        /// writedirectory/{dir}_{period}.txt; the strategy (SynchroFileStrategy name, else Cycle) sets
        /// the period: Cycle a new file each write, Hour/Day/Week/Month/Year one file per period.
        /// ClientTools writes "create" (= Cycle) or "append": every write to writedirectory/{dir}.txt.
        /// </summary>
        private void WriteFile(object sender, SynchroEventArgs e)
        {
            SynchroFileStrategy strategy;
            if (!Enum.TryParse(_onlyfile.strategy, true, out strategy))
                strategy = SynchroFileStrategy.Cycle;
            DateTime now = DateTime.Now;
            string period = strategy == SynchroFileStrategy.Week
                ? now.ToString("yyyy") + "W" + CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(now, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday).ToString("00")
                : now.ToString(new string[] { "yyyyMMddHHmmss", "yyyyMMddHH", "yyyyMMdd", "yyyyMM", "yyyy" }[(int)strategy]);
            Directory.CreateDirectory(_onlyfile.writedirectory);
            File.AppendAllLines(Path.Combine(_onlyfile.writedirectory, BaseConfig.ServiceDirName + (_onlyfile.strategy == "append" ? "" : "_" + period) + ".txt"), FormatRows(e.DataBody, _onlyfile.dataFormat.Text, _onlyfile.partition));
        }

        /// <summary>
        /// 停止Files服务
        /// </summary>
        public override void Stop()
        {
            base.Stop();
        }
    }
}
