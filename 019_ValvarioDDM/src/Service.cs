using System;
using System.Collections.Generic;
using System.Linq;
using Valvario.DataContract.Service;
using System.ServiceModel;
using Valvario.DataContract.FileData;
using System.Diagnostics;
using Valvario.Common.LogHelp;
using Valvario.Common;
using Valvario.DataContract.DataString;
using Valvario.DDM.MClient.CMDClient;
using Valvario.DDM.DBSource;

namespace Valvario.DDM
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single,
        MaxItemsInObjectGraph = int.MaxValue,
        ConcurrencyMode = ConcurrencyMode.Multiple,
        Namespace = "http://www.valvario.com.cn")]
    public partial class Service : IDDMContract
    {
        /// <summary>
        /// Static fields are shared by every caller, since the service runs as one instance with
        /// concurrent calls.
        /// </summary>
        private static Dictionary<string, Process> ServiceRunInfo;
        private static string keyFormat;
        private static string pcmExeFilePath;
        private static string hisExeFilePath;
        private static string mcbExeFilePath;
        private static string synExeFilePath;
        private static string calExeFilePath;
        private static string alarmExeFilePath;
        private static string udpExeFilePath;
        private static int directorysCount;

        /// <summary>
        /// Clients can call this while other calls run on other threads, so the log clear is not
        /// serialized here.
        /// </summary>
        public void ClearLog()
        {
            Valvario.Common.Error.LogEvents.ClearLog();
        }

        /// <summary>
        /// Forwards the logout to UserValidator, whose login tables are static and shared across
        /// all sessions.
        /// </summary>
        public void UnLogin()
        {
            UserValidator.Unlogin();
        }

    }
}
