/*
 * Synchronizer that publishes the rule-selected points as a static HTML page. Start subscribes
 * WritePage to OnSynchro and starts the base timer. Each period, GetRulesData gathers the points,
 * and WritePage overwrites the file at path with a fresh table.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Valvario.Common.ConfigWork;
using System.Net.Sockets;
using System.Data.OracleClient;
using Valvario.DataContract.FileData;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;

namespace Valvario.Syn
{
    /// <summary>
    /// Webpage专门负责DDM-Webpage与Apace.RTDBS的连接处理细节
    /// </summary>
    public class WebPage : AccessValvarioRTDBS, ISynchroContract
    {
        private DDMConfig.OnlyWebPage _onlyWebPage = null;

        public WebPage(BaseElement context)
            : base(context)
        {
            _onlyWebPage = (DDMConfig.OnlyWebPage)context;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            Stop();
        }

        protected override BaseElement[] rules { get { return _onlyWebPage.synchroRule.Items.ToArray(); } }

        public override void Start()
        {
            OnSynchro += WritePage;
            base.Start();
        }

        protected override List<McbData> GetSynchroData()
        {
            return GetRulesData();
        }

        /// <summary>
        /// Writes the page at path: an HTML table, one column per dataFormat field, one row per point.
        /// </summary>
        private void WritePage(object sender, SynchroEventArgs e)
        {
            StringBuilder page = new StringBuilder("<html><head><meta charset=\"utf-8\"/></head><body><table border=\"1\">");
            // Headers are the raw dataFormat names split on commas, the same split FormatRows
            // uses, so each header sits over its column; "PointName,PointValue" gives two columns.
            page.Append("<tr><th>" + string.Join("</th><th>", _onlyWebPage.dataFormat.Text.Split(',')) + "</th></tr>");
            // Passing the cell boundary as separator makes FormatRows build each row's inner
            // cells; an unknown field leaves an empty cell.
            foreach (string row in FormatRows(e.DataBody, _onlyWebPage.dataFormat.Text, "</td><td>"))
                page.Append("<tr><td>" + row + "</td></tr>");
            // WriteAllText replaces the whole file, so the page shows only the latest period.
            File.WriteAllText(_onlyWebPage.path.Text, page + "</table></body></html>");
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
