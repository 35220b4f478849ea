using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using Valvario.Client;
using Valvario.DataContract.FileData;
using Valvario.DataContract.Service;


namespace Valvario.Alarm
{
    public abstract partial class BaseAlarm : MarshalByRefObject,IDisposable
    {
         /// <summary>
         /// Static constructor runs RenravanServer.Startup once per process before the first use of
         /// any BaseAlarm member.
         /// </summary>
         static BaseAlarm()
         {
             RenravanServer.Startup();
            
        }

        List<string> Allpointvalues; //测点值
        /// <summary>
        /// Static, so every scheme instance shares one buffer, keyed first by an int and then by a
        /// string.
        /// </summary>
        public static Dictionary<int, Dictionary<string, McbData>> _DataBuffer = new Dictionary<int, Dictionary<string, McbData>>();//存放数据缓冲区
        public  Dictionary<string, AlarmElementCollections> _AlarmElements = new Dictionary<string, AlarmElementCollections>();
        private System.Timers.Timer _timer;//定时器
        private FileSystemWatcher watcherAlarmFileDir;//告警方案增加
        private string pWatcherPath;
        private int pInterval;
        protected  abstract void initAlarmElement();//初始化告警列表
        private List<AlarmMessage> ArlarmScene = new List<AlarmMessage>();//当前告警列表
        protected string watcherPath { get { return pWatcherPath; } set {pWatcherPath = value; } }
        /// <summary>
        /// Disposing only stops the instance; Stop is overridable, so subclasses decide what
        /// stopping releases.
        /// </summary>
        public void Dispose()
        {
            Stop();
        }
        public delegate void AlarmEventHandler(object sender, AlarmEventArgs e);//事件声明

        /// <summary>
        /// Raised with AlarmEventArgs carrying a list of AlarmMessage; null until something
        /// subscribes.
        /// </summary>
        public event AlarmEventHandler OnSynchro;
        public int Interval { set { pInterval = value; } }

        static NetClient _netClient;//读取测点值的客户端
        static object _netLock = new object();

        /// <summary>
        /// The client of the DDM named in this exe's Valvario.Client config section, opened (logged
        /// in) on first use; until that succeeds every cycle tries again.
        /// </summary>
        static NetClient GetNetClient()
        {
            lock (_netLock)
            {
                if (_netClient == null)
                {
                    ServiceNode node = ValvarioNetConfigSection.GetServiceNode;
                    NetClient client = NetClient.CreateNet(node.DDMIPAddress, node.UserName, node.PassWord, node.NetType, node.IsBuffer, node.Port);
                    // ~NetClient logs out over the network, which hangs the process while it ends (Stop logs out).
                    GC.SuppressFinalize(client);
                    client.Open();
                    _netClient = client;
                }
                return _netClient;
            }
        }

        /// <summary>
        /// Checks the definitions every Interval (= Step) seconds.
        /// </summary>
        public virtual void Start()
        {
            _timer = new System.Timers.Timer(pInterval * 1000d);
            _timer.Elapsed += new ElapsedEventHandler(_timer_Elapsed);
            _timer.Enabled = true;
        }

        public virtual void Stop()
        {
            if (_timer != null)
            {
                _timer.Enabled = false;
                _timer.Dispose();
            }
            lock (_netLock)
            {
                if (_netClient != null)
                    _netClient.Close();
                _netClient = null;
            }
        }

        /// <summary>
        /// One cycle: samples every element's point, keeps the last CompareData.Length samples in its
        /// HisData, joins the elements' results by LinkNextState (true AND, false OR) and raises an
        /// AlarmMessage for a definition that holds; while it keeps holding, again only if IsRepeat.
        /// </summary>
        void _timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!Monitor.TryEnter(ArlarmScene)) return;//上一周期未完成
            try
            {
                AlarmElementCollections[] alarms;
                lock (_AlarmElements) alarms = _AlarmElements.Values.ToArray();
                string[] names = alarms.SelectMany(a => a.GetAllPointName).Where(n => !string.IsNullOrEmpty(n)).ToArray();
                if (names.Length == 0) return;
                Dictionary<string, McbData> values = new Dictionary<string, McbData>();
                try
                {
                    foreach (McbData data in GetNetClient().GetPointValueCollect(names))
                        values[data.PointName] = data;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Alarm {0}: {1}", pInterval, ex.Message);
                    return;
                }
                List<AlarmMessage> raised = new List<AlarmMessage>();
                foreach (AlarmElementCollections alarm in alarms)
                {
                    bool result = false;
                    for (int i = 0; i < alarm.Count; i++)
                    {
                        AlarmElement element = alarm[i];
                        McbData data;
                        if (element.PointName != null && values.TryGetValue(element.PointName, out data))
                        {
                            element.HisData.Add(data.PointValue);
                            element.LastHisValueTime = data.PointTime;
                        }
                        while (element.CompareData != null && element.HisData.Count > element.CompareData.Length)
                            element.HisData.RemoveAt(0);
                        bool one = element.GetAlarmResult;
                        result = i == 0 ? one : (alarm[i - 1].LinkNextState ? result && one : result || one);
                    }
                    bool active = ArlarmScene.RemoveAll(m => m.AlarmCode == alarm.AlarmCode) > 0;
                    if (!result) continue;
                    AlarmMessage message = new AlarmMessage { AlarmCode = alarm.AlarmCode, AppCode = alarm.AppCode, Describe = alarm.Describe, TriggerTime = DateTime.Now, AlarmTarge = alarm.CloneHis() };
                    ArlarmScene.Add(message);
                    if (!active || alarm.IsRepeat) raised.Add(message);
                }
                if (raised.Count > 0 && OnSynchro != null)
                    OnSynchro(this, new AlarmEventArgs { AlarmMessage = raised });
            }
            finally
            {
                Monitor.Exit(ArlarmScene);
            }
        }
    }
}
