using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Reflection;
using System.Timers;
using Valvario.Client;
using Valvario.Common;
using Valvario.Common.ConfigWork;
using Valvario.Common.Error;
using Valvario.DataContract.FileData;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;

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

        /// <summary>
        /// Starts the period timer (synchroSpace seconds) when the item's activation is auto
        /// (StartupType) or "true" (as ClientTools' synchro windows write it); other items stay idle.
        /// </summary>
        public virtual void Start()
        {
            StartupType type;
            string activation = _processContext.GetAttribute("activation");
            if (activation != "true" && (!Enum.TryParse(activation, out type) || type != StartupType.auto))
                return;
            lock (this)
            {
                _timer = new System.Timers.Timer(int.Parse(_processContext.GetAttribute("synchroSpace")) * 1000);
                _timer.AutoReset = false;
                _timer.Elapsed += Synchro;
                _timer.Start();
            }
        }

        public virtual void Stop()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        /// <summary>
        /// One period: GetSynchroData, then OnSynchro hands the data to the item's delivery; a failure
        /// is logged and the next period tries again. The periods of all items run one at a time, as
        /// NetClient reads its proxy table outside its lock.
        /// </summary>
        private void Synchro(object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (typeof(BaseSynchro))
                {
                    List<McbData> data = GetSynchroData();
                    if (OnSynchro != null)
                        OnSynchro(this, new SynchroEventArgs() { DataBody = data });
                }
            }
            catch (Exception er)
            {
                LogEvents.writeSysLog(BaseConfig.ServiceName, "synchro " + BaseConfig.ServiceDirName + ": " + er.Message);
            }
            lock (this)
            {
                if (_timer != null)
                    _timer.Start();
            }
        }

        private static NetClient _net;

        /// <summary>
        /// This process's NetClient, logged in on first use to the DDM the app.config's
        /// Valvario.Client section names.
        /// </summary>
        protected static NetClient Net
        {
            get
            {
                lock (typeof(BaseSynchro))
                {
                    if (_net == null)
                    {
                        ServiceNode node = ValvarioNetConfigSection.GetServiceNode;
                        NetClient net = NetClient.CreateNet(node.DDMIPAddress, node.UserName, node.PassWord, node.NetType, node.IsBuffer, node.Port);
                        net.Open();
                        _net = net;
                    }
                    return _net;
                }
            }
        }

        /// <summary>
        /// Logs the NetClient out; its finalizer then has no DDM call left to make while the process ends.
        /// </summary>
        internal static void CloseNet()
        {
            lock (typeof(BaseSynchro))
            {
                if (_net != null)
                {
                    _net.Close();
                    GC.SuppressFinalize(_net);
                }
            }
        }

        /// <summary>
        /// The points of this directory's MCB the rules select, each once; RuleShape and rule text
        /// as 002's McbViewForm finds them (SuitedOperationCodeAndType: "code,type").
        /// </summary>
        protected List<McbData> GetRulesData()
        {
            Dictionary<string, McbData> data = new Dictionary<string, McbData>();
            string service = BaseConfig.ServiceName, dir = BaseConfig.ServiceDirName;
            foreach (DDMConfig.rule item in rules)
            {
                McbData[] found = null;
                string[] keys = item.Text.Split(',');
                switch ((RuleShape)Enum.Parse(typeof(RuleShape), item.RuleShape))
                {
                    case RuleShape.ComprisePointName: found = Net.FindPointName(service, dir, item.Text); break;
                    case RuleShape.ComprisePointDescribe: found = Net.FindPointDescribe(service, dir, item.Text); break;
                    case RuleShape.RegexPointName: found = Net.FindPointNameRegex(service, dir, item.Text); break;
                    case RuleShape.RegexPointDescribe: found = Net.FindPointDescribeRegex(service, dir, item.Text); break;
                    case RuleShape.SuitedOperationType: found = Net.FindOperationType(service, dir, item.Text); break;
                    case RuleShape.SuitedOperationCode: found = Net.FindOperationCode(service, dir, item.Text); break;
                    case RuleShape.SuitedOperationCodeAndType:
                        if (keys.Length == 2) found = Net.FindOperationCodeAndType(service, dir, keys[0], keys[1]);
                        break;
                }
                foreach (McbData d in found ?? new McbData[0])
                    data[d.PointName] = d;
            }
            return data.Values.ToList();
        }

        /// <summary>
        /// The McbData property a dataFormat field names (last part of a dotted name, any case); null if none.
        /// </summary>
        protected static PropertyInfo Field(string name)
        {
            name = name.Trim();
            return typeof(McbData).GetProperty(name.Substring(name.LastIndexOf('.') + 1), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        /// <summary>
        /// One line per point: the values of the dataFormat fields (comma list, e.g.
        /// "PointName,Time,PointValue"), joined by separator; an unknown field gives an empty value.
        /// </summary>
        protected static List<string> FormatRows(List<McbData> data, string dataFormat, string separator)
        {
            PropertyInfo[] fields = dataFormat.Split(',').Select(Field).ToArray();
            return data.Select(d => string.Join(separator, fields.Select(f => f == null ? null : f.GetValue(d, null)))).ToList();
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
            get { return _dataBody; }
            set { _dataBody = value;  }
        }
    }
}
