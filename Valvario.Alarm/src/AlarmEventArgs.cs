using System;
using System.Collections.Generic;
using Valvario.DataContract.FileData;

namespace Valvario.Alarm
{
    /// <summary>
    /// 报警事件参数
    /// </summary>
    public class AlarmEventArgs : EventArgs
    {
        /// <summary>
        /// Runs RenravanServer.Startup once before the first use of this type.
        /// </summary>
        static AlarmEventArgs()
        {
            RenravanServer.Startup();
           
        }
        private List<AlarmMessage> _dataBody = new List<AlarmMessage>();
        /// <summary>
        /// Setting replaces the whole list rather than adding to it.
        /// </summary>
        public List<AlarmMessage> AlarmMessage { get { return _dataBody; } set { _dataBody = value; } }
    }
}
