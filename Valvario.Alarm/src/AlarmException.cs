using System;

namespace Valvario.Alarm
{
    /// <summary>
    /// 告警异常类
    /// </summary>
    public class AlarmException : System.Exception
    {
        /// <summary>
        /// Runs RenravanServer.Startup once before the first use of this type.
        /// </summary>
        static AlarmException()
        {
             RenravanServer.Startup();
           
        }
        public AlarmException(string Message)
            : base(Message)
        {
        }
        /// <summary>
        /// Without a message, falls back to a fixed text about an error while checking alarms.
        /// </summary>
        public AlarmException()
            : base("检测告警时发生错误")
        {

        }
    }
}
