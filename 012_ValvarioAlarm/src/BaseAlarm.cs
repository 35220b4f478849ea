using System;
using System.Collections.Generic;
using System.IO;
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
        protected string watcherPath { set {pWatcherPath = value; } }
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
    }
}
