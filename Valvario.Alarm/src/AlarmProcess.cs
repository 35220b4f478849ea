/*
 * Loads alarm definitions from every file in one directory into the inherited _AlarmElements,
 * keyed by alarm code. The constructor also subscribes the instance to its own OnSynchro event, so
 * each batch of messages that the base class's timer cycle raises is appended to the static
 * bufferAlarmMessageList, which is shared by all instances. The checking itself runs in BaseAlarm
 * once Start has been called.
 */
using System.Collections.Generic;
using System.IO;
using System.Timers;
using Valvario.Client;
using Valvario.DataContract.FileData;
using Valvario.DataContract.Service;


namespace Valvario.Alarm
{
    /// <summary>
    /// 告警处理类
    /// </summary>
    public partial class AlarmProcess : BaseAlarm
    {
       
        /// <summary>
        /// One list shared by every AlarmProcess; the event handler appends to it while holding a
        /// lock on this list object.
        /// </summary>
        public static List<AlarmMessage> bufferAlarmMessageList = new List<AlarmMessage>();//缓存所有的告警集合
        public static Dictionary<int, AlarmProcess> clascoll = new Dictionary<int, AlarmProcess>();//缓存类
        static AlarmProcess()
        {
             RenravanServer.Startup();
          
        }
        public static bool ContainsAlarmCode(string alarmcode)
        {
            return false;
        }
        //设置路径初始化告警列表
        public AlarmProcess(string watcherPath)
        {
            this.watcherPath = watcherPath;
            // watcherPath must be assigned first because initAlarmElement enumerates that
            // directory.
            this.initAlarmElement();
            this.OnSynchro += new AlarmEventHandler(AlarmProcess_OnSynchro);
        }
        //读取本方案目录下的告警定义文件
        protected override void initAlarmElement()
        {
            // Takes every file with no name filter, so each file in the directory is offered to
            // AlarmElementCollections.Create.
            foreach (string file in Directory.GetFiles(watcherPath))
            {
                AlarmElementCollections alarm = AlarmElementCollections.Create(file);
                // Files that give no collection or no alarm code are skipped; a later file with
                // the same code overwrites the earlier entry.
                if (alarm != null && alarm.AlarmCode != null)
                    _AlarmElements[alarm.AlarmCode] = alarm;
            }
        }
        //新告警进入告警集合
        void AlarmProcess_OnSynchro(object sender, AlarmEventArgs e)
        {
            // OnSynchro fires on a System.Timers thread-pool thread, so several instances can
            // append at the same time.
            lock (bufferAlarmMessageList)
                bufferAlarmMessageList.AddRange(e.AlarmMessage);
        }
        //停止本对象
        public override void Stop()
        {
            base.Stop();
        }
    }
}
