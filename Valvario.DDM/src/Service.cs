/*
 * WCF service object, one shared instance whose calls may run concurrently, through which clients
 * manage the DDM host. It reads and replaces the DDM config, starts, stops and kills the
 * per-directory component programs, and reports logins, event-log entries and licence details.
 * LoadConfig must run before StartServices, which fills ServiceRunInfo, and the control operations
 * look processes up there by "directory.kind" key under a lock on that table. ReBootDDM and
 * RegisterLocalHostlicence chain stop, reload and start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valvario.DataContract.Service;
using System.ServiceModel;
using Valvario.DataContract.FileData;
using System.Diagnostics;
using Valvario.Common;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using Valvario.Common.Error;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;

namespace Valvario.DDM
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single,
        MaxItemsInObjectGraph = int.MaxValue,
        ConcurrencyMode = ConcurrencyMode.Multiple,
        Namespace = "http://www.valvario.com.cn")]
    public partial class Service : IDDMContract
    {
        /// <summary>
        /// Null until StartServices runs, so the operations that lock it need that call first;
        /// RunService swaps entries for newly started Process objects.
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
        /// <summary>
        /// Counts the directory entries seen by the last StartServices.
        /// </summary>
        private static int directorysCount;
        /// <summary>
        /// The loaded Config\Valvario.DDM.config.
        /// </summary>
        internal static DDMConfig.valvarioDDM DDMConfigInfo;

        /// <summary>
        /// Loads Config\Valvario.DDM.config and takes the local host's name and ports.
        /// </summary>
        internal static void LoadConfig()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);
            // The root node is located by GetXmlRootName and handed to the generated config class
            // to parse.
            DDMConfigInfo = new DDMConfig.valvarioDDM(doc.SelectSingleNode(BaseConfig.GetXmlRootName), null, BaseConfig.GetXmlRootName);
            // Copied into the shared BaseConfig, so later log entries (which use
            // BaseConfig.ServiceName) see the reloaded values.
            BaseConfig.HttpPort = DDMConfigInfo.localHost.HttpPort;
            BaseConfig.TcpPort = DDMConfigInfo.localHost.TcpPort;
            BaseConfig.ServiceName = DDMConfigInfo.localHost.serviceName;
        }

        /// <summary>
        /// Builds the component table (key "directory.kind", every component not forbidden) and
        /// starts those whose activation is auto, directory by directory.
        /// </summary>
        internal static void StartServices()
        {
            keyFormat = "{0}.{1}";
            pcmExeFilePath = BaseConfig.BaseDir + "Valvario.PCM.exe";
            hisExeFilePath = BaseConfig.BaseDir + "Valvario.HIS.exe";
            mcbExeFilePath = BaseConfig.BaseDir + "Valvario.MCB.exe";
            synExeFilePath = BaseConfig.BaseDir + "Valvario.Syn.exe";
            calExeFilePath = BaseConfig.BaseDir + "Valvario.Algorithm.exe";
            alarmExeFilePath = BaseConfig.BaseDir + "Valvario.Alarm.exe";
            udpExeFilePath = BaseConfig.BaseDir + "Valvario.UdpNet.exe";
            // A fresh table on every start, so processes tracked before are no longer reachable
            // through it; this is why ReBootDDM stops them first.
            ServiceRunInfo = new Dictionary<string, Process>();
            directorysCount = 0;
            foreach (DDMConfig.directory item in DDMConfigInfo.localHost.directorys.Items)
            {
                directorysCount++;
                AddService(item.name, "PCM", item.valvarioPCFG.activation, pcmExeFilePath, item.name);
                AddService(item.name, "HIS", item.valvarioDHIS.activation, hisExeFilePath, item.name);
                AddService(item.name, "MCB", item.valvarioRTDBS.activation, mcbExeFilePath, item.name);
                AddService(item.name, "Calc", item.valvarioAlgorithm.activation, calExeFilePath, item.name);
                AddService(item.name, "Alarm", item.valvarioAlarm.activation, alarmExeFilePath, item.name);
                // Syn takes its activation from the synchro element nested under the RTDBS
                // section.
                AddService(item.name, "Syn", item.valvarioRTDBS.synchro.activation, synExeFilePath, item.name);
                // Udp gets the directory name and its port separated by a space, for example "D1
                // 9000".
                AddService(item.name, "Udp", item.valvarioUdp.activation, udpExeFilePath, item.name + " " + item.valvarioUdp.Port);
            }
        }

        private static void AddService(string directory, string kind, string activation, string exeFilePath, string arguments)
        {
            StartupType type;
            // An unparseable or forbid activation leaves the component out of the table, so its
            // key never exists and the control operations ignore it; this Enum.TryParse overload
            // is case-sensitive.
            if (!Enum.TryParse(activation, out type) || type == StartupType.forbid)
                return;
            string key = string.Format(keyFormat, directory, kind);
            // This template is never started itself; RunService copies its StartInfo into a new
            // Process.
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo(exeFilePath, arguments);
            process.StartInfo.UseShellExecute = false;
            // Redirected input is the channel StopService writes "exit" to.
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.WorkingDirectory = BaseConfig.BaseDir;
            // Dictionary.Add throws on a duplicate key, for example two directories with the same
            // name.
            ServiceRunInfo.Add(key, process);
            // Any other accepted activation registers the component without starting it, and
            // RunService(key) can start it later.
            if (type == StartupType.auto)
                RunService(key, process);
        }

        /// <summary>
        /// Starts the component anew (a new process with the same StartInfo) unless it runs; a
        /// missing program is logged and skipped.
        /// </summary>
        private static void RunService(string key, Process process)
        {
            if (IsRunning(process))
                return;
            try
            {
                // Start runs on a new object, so a failure leaves the stored entry untouched; only
                // on success does the table point at the running process.
                Process run = new Process();
                run.StartInfo = process.StartInfo;
                run.Start();
                ServiceRunInfo[key] = run;
                LogEvents.writeSysLog(BaseConfig.ServiceName, "started " + key, EventLogEntryType.Information, 0);
            }
            catch (Exception er)
            {
                // Any start failure, such as a missing program, is logged and swallowed, and the
                // template stays in the table.
                LogEvents.writeSysLog(BaseConfig.ServiceName, "cannot start " + key + " (" + process.StartInfo.FileName + "): " + er.Message);
            }
        }

        private static bool IsRunning(Process process)
        {
            try
            {
                // HasExited throws InvalidOperationException when no process is associated, which
                // is the state of every template that was never started.
                return !process.HasExited;
            }
            catch (InvalidOperationException)
            {
                return false;//从未启动
            }
        }

        /// <summary>
        /// Writes "exit" to the component's input, then kills it if it has not ended in 10 s.
        /// </summary>
        private static void StopService(Process process)
        {
            if (!IsRunning(process))
                return;
            try
            {
                // An IOException from writing, for example because the pipe closed as the process
                // ended, is ignored, and the wait below decides.
                process.StandardInput.WriteLine("exit");
                process.StandardInput.Flush();
            }
            catch (IOException)
            {
            }
            // Up to 10,000 ms of grace and then a forced kill, so each stop can hold the caller
            // for about that long.
            if (!process.WaitForExit(10000))
                process.Kill();
        }

        /// <summary>
        /// Stops every component (OnStop, ReBootDDM).
        /// </summary>
        internal static void StopServices()
        {
            if (ServiceRunInfo == null)
                return;
            // The lock is held across every stop, so other table operations can wait up to 10 s
            // per running component.
            lock (ServiceRunInfo)
            {
                foreach (Process process in ServiceRunInfo.Values)
                    StopService(process);
            }
        }

        public void ClearLog()
        {
            Valvario.Common.Error.LogEvents.ClearLog();
        }

        public void UnLogin()
        {
            UserValidator.Unlogin();
        }

        public bool Login(string userName, string passWord, string appName)
        {
            // Credentials are checked against the security section of the config loaded by the
            // last LoadConfig.
            return UserValidator.Login(DDMConfigInfo.localHost.security, userName, passWord, appName);
        }

        /// <summary>
        /// The local host (at the address the caller dialled) and every remoteHost entry.
        /// </summary>
        public Dictionary<string, RemoteService> ServiceAddress()
        {
            Dictionary<string, RemoteService> table = new Dictionary<string, RemoteService>();
            DDMConfig.localHost local = DDMConfigInfo.localHost;
            // Indexer assignment: a remoteHost entry with the local serviceName replaces this
            // entry, and among duplicate remote names the last one wins; Ipaddress is the host
            // part of the address the caller sent to.
            table[local.serviceName] = new RemoteService()
            {
                Ipaddress = OperationContext.Current.IncomingMessageHeaders.To.Host,
                HttpPort = local.HttpPort,
                TcpPort = local.TcpPort,
                Username = local.security.userName.Text,
                Password = local.security.PassWord.Text
            };
            foreach (DDMConfig.Service item in DDMConfigInfo.remoteHost.Items)
            {
                table[item.serviceName] = new RemoteService()
                {
                    Ipaddress = item.bindAddress,
                    HttpPort = item.HttpPort.Text,
                    TcpPort = item.TcpPort.Text,
                    Username = item.userName.Text,
                    Password = item.PassWord.Text
                };
            }
            return table;
        }

        /// <summary>
        /// Saves the text as Config\Valvario.DDM.config if it is a DDM config (root valvario.DDM
        /// with a localHost); it is used from the next ReBootDDM on.
        /// </summary>
        public bool UpdateDDMConfig(string DDMXml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(DDMXml);
                // A document without a localHost under the root is rejected before anything is
                // written.
                if (doc.SelectSingleNode(BaseConfig.GetXmlRootName + "/localHost") == null)
                    return false;
                // The text is saved exactly as received, and the running config stays as it is
                // until LoadConfig runs.
                File.WriteAllText(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName, DDMXml);
                return true;
            }
            catch (XmlException)
            {
                // Malformed XML gives false; other exceptions, such as a failed file write, reach
                // the caller.
                return false;
            }
        }

        public string GetDDMConfig()
        {
            // Reads the file as it is now, which may differ from the loaded config after
            // UpdateDDMConfig.
            return File.ReadAllText(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);
        }

        public UserLoginInfo[] GetAllConnectinfo()
        {
            // Both tables are read under the loginInfo lock, the same lock UserValidator takes for
            // both.
            lock (UserValidator.loginInfo)
                return UserValidator.loginInfo.Values.ToArray();
        }

        public UserLoginInfo[] GetAllForbidConnectinfo()
        {
            lock (UserValidator.loginInfo)
                return UserValidator.ForbidloginInfo.Values.ToArray();
        }

        public string[] GetServiceAllDir()
        {
            // Each item is cast to directory, and the names come back in config order.
            return DDMConfigInfo.localHost.directorys.Items.Select(item => ((DDMConfig.directory)item).name).ToArray();
        }

        public Dictionary<string, ProcessRunInfo> ServiceState()
        {
            // A snapshot taken under the lock; templates that were never started are included too.
            lock (ServiceRunInfo)
                return ServiceRunInfo.ToDictionary(item => item.Key, item => new ProcessRunInfo(item.Value));
        }

        public ProcessRunInfo ServiceKeyState(string ServiceKey)
        {
            lock (ServiceRunInfo)
                return ServiceRunInfo.ContainsKey(ServiceKey) ? new ProcessRunInfo(ServiceRunInfo[ServiceKey]) : null;
        }

        public void StopService(string ServiceKey)
        {
            lock (ServiceRunInfo)
                if (ServiceRunInfo.ContainsKey(ServiceKey))
                    StopService(ServiceRunInfo[ServiceKey]);
        }

        public void RunService(string ServiceKey)
        {
            lock (ServiceRunInfo)
                if (ServiceRunInfo.ContainsKey(ServiceKey))
                    RunService(ServiceKey, ServiceRunInfo[ServiceKey]);
        }

        public void KillService(string ServiceKey)
        {
            lock (ServiceRunInfo)
                if (ServiceRunInfo.ContainsKey(ServiceKey) && IsRunning(ServiceRunInfo[ServiceKey]))
                    ServiceRunInfo[ServiceKey].Kill();
        }

        /// <summary>
        /// The entries of the "Valvario Service Log" event log as a BinaryFormatter List&lt;EventLogEntry&gt;.
        /// </summary>
        public Stream GetLogInfo()
        {
            List<EventLogEntry> entries = new List<EventLogEntry>();
            // When the log doesn't exist, an empty list is serialised.
            if (EventLog.Exists("Valvario Service Log"))
                entries.AddRange(new EventLog("Valvario Service Log").Entries.Cast<EventLogEntry>());
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, entries);
            // Rewound so the reader receives the whole payload, which must be read back with
            // BinaryFormatter.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Stops the components, reloads the config and starts them again as it says.
        /// </summary>
        public void ReBootDDM()
        {
            // Order matters: StopServices works on the current table before StartServices replaces
            // it, and LoadConfig picks up any file saved by UpdateDDMConfig.
            StopServices();
            LoadConfig();
            StartServices();
        }

        public string GetLocalHostKey()
        {
            return ProtectClass.GetMachineCodeToString();
        }

        /// <summary>
        /// Saves the licence beside the program (the name Program reads); if it is accepted, the
        /// components are restarted under it.
        /// </summary>
        public bool RegisterLocalHostlicence(byte[] LicenceBody)
        {
            string path = BaseConfig.BaseDir + "valvario.licence";
            // The file is written before it is checked, so a rejected licence stays on disk and
            // Init leaves IsInit false.
            File.WriteAllBytes(path, LicenceBody);
            if (ProtectClass.Init(path) != OPResult.IS_SUCCESS)
                return false;
            // Components restart only after the licence has been accepted.
            ReBootDDM();
            return true;
        }

        public DateTime GetOverdueTime()
        {
            return ProtectClass.GetExpiredTime();
        }

        public bool GetIsRegister()
        {
            return ProtectClass.IsInit;
        }

        /// <summary>
        /// "edition|licence version|customer|server version"; edition "trial" unless a full
        /// licence is in force.
        /// </summary>
        public string GetServiceVersion()
        {
            // Unlicensed, this traces to "trial|0||" followed by the assembly version, since
            // IsTrial is true, GetVersion gives 0 and GetClientName gives an empty string.
            return string.Format("{0}|{1}|{2}|{3}", ProtectClass.IsTrial ? "trial" : "formal", ProtectClass.GetVersion(), ProtectClass.GetClientName(), typeof(Service).Assembly.GetName().Version);
        }

        public int GetAuthorizationMaxPointCount()
        {
            // Gives 0 while no licence is in force.
            return ProtectClass.GetMaxPoint();
        }

    }
}
