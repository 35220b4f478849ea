using System.Collections.Generic;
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
        /// Static, so one list is shared by every AlarmProcess in the process.
        /// </summary>
        public static List<AlarmMessage> bufferAlarmMessageList;//缓存所有的告警集合
        /// <summary>
        /// Keyed by the numeric scheme folder name; shared across all instances.
        /// </summary>
        public static Dictionary<int, AlarmProcess> clascoll;//缓存类
        static AlarmProcess()
        {
             RenravanServer.Startup();
          
        }
        /// <summary>
        /// Always returns false whatever code is passed.
        /// </summary>
        public static bool ContainsAlarmCode(string alarmcode)
        {
            return false;
        }
        //设置路径初始化告警列表
        public AlarmProcess(string watcherPath)
        {
            // The path must be set before initAlarmElement, which builds the alarm list from it.
            this.watcherPath = watcherPath;
            this.initAlarmElement();
        }
        //停止本对象
        public override void Stop()
        {
            // Adds nothing to the base stop.
            base.Stop();
        }
    }
}
