using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Timers;
using System.Xml;
using Valvario.Common;
using Valvario.DataContract.FileData;

namespace Valvario.Alarm
{
    /// <summary>
    /// IAlarmContract: a definition is an AlarmElementCollections file "&lt;BaseDir&gt;&lt;Step&gt;\&lt;AlarmCode&gt;.alarm"
    /// checked by the AlarmProcess of its Step; lists and messages go out BinaryFormatter-serialized.
    /// </summary>
    public partial class Service
    {
        public string AddAlarm(Stream context)
        {
            return SaveAlarm(context, false);
        }

        public string UpdateAlarm(Stream context)
        {
            return SaveAlarm(context, true);
        }

        /// <summary>
        /// Saves the definition and hands it to its running AlarmProcess; "" = OK, else the error.
        /// </summary>
        string SaveAlarm(Stream context, bool exists)
        {
            try
            {
                AlarmElementCollections alarm = AlarmElementCollections.Deserialize(BaseConfig.ReadNetStreamToMemory(context, false));
                // A true result from CheckPointName rejects the code, and so does any Step of zero
                // or below.
                if (BaseConfig.CheckPointName(alarm.AlarmCode) || alarm.Step <= 0)
                    return "告警标示或检测步长不合法";
                // An add needs the code to be absent and an update needs it present. An unknown
                // Step counts as absent, so adding to a new Step passes and updating there fails.
                if (Contains(alarm.AlarmCode, alarm.Step) != exists)
                    return exists ? "告警规则不存在" : "告警规则已存在";
                // This creates and starts the Step's folder and process when none exists, so the
                // folder is there before the file is written.
                AlarmProcess process = GetProcess(alarm.Step);
                // The file is written before the running process sees the rule. If writing throws,
                // the process keeps its previous definition. FileMode.Create overwrites an
                // existing file on update.
                using (FileStream file = new FileStream(AlarmFile(alarm.Step, alarm.AlarmCode), FileMode.Create))
                    AlarmElementCollections.Serializable(file, alarm);
                lock (process._AlarmElements)
                    process._AlarmElements[alarm.AlarmCode] = alarm;
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public bool DeleteAlarm(int Interval, string CalcPointName)
        {
            AlarmProcess process = FindProcess(Interval);
            if (process == null || CalcPointName == null) return false;
            // The file is deleted only when the code was in memory. The null check above keeps
            // Remove from throwing.
            lock (process._AlarmElements)
                if (!process._AlarmElements.Remove(CalcPointName)) return false;
            File.Delete(AlarmFile(Interval, CalcPointName));
            return true;
        }

        public bool DeleteAlarmElement(Stream context)
        {
            AlarmElementCollections alarm = AlarmElementCollections.Deserialize(BaseConfig.ReadNetStreamToMemory(context, false));
            // Unlike SaveAlarm, a stream that fails to deserialize throws to the caller.
            return DeleteAlarm(alarm.Step, alarm.AlarmCode);
        }

        public bool Contains(string AlarmCode, int Interval)
        {
            AlarmProcess process = FindProcess(Interval);
            if (process == null || AlarmCode == null) return false;
            lock (process._AlarmElements)
                return process._AlarmElements.ContainsKey(AlarmCode);
        }

        public Stream GetAllAlarm()
        {
            AlarmProcess[] processes;
            // Only a snapshot is taken under this lock. Each process's own lock is taken later, so
            // the two are never held together.
            lock (AlarmProcess.clascoll)
                processes = AlarmProcess.clascoll.Values.ToArray();
            return Serialize(Alarms(processes));
        }

        public Stream GetIntervalAlarm(int Interval)
        {
            AlarmProcess process = FindProcess(Interval);
            // An unknown Interval yields an empty list, not null.
            return Serialize(Alarms(process == null ? new AlarmProcess[0] : new AlarmProcess[] { process }));
        }

        public Stream GetAllAlarmMessage()
        {
            return Messages(m => true);
        }

        public Stream GetAlarmMessage(string AppCode)
        {
            return Messages(m => m.AppCode == AppCode);
        }

        public Stream GetAlarmMessageForAlarmCode(string AlarmCode)
        {
            return Messages(m => m.AlarmCode == AlarmCode);
        }

        public Stream GetAlarmMessagesForAlarmCode(string[] AlarmCodes)
        {
            return Messages(m => AlarmCodes.Contains(m.AlarmCode));
        }

        /// <summary>
        /// The service's global variables: the XML file LocalConfig.xml in BaseDir (an empty root
        /// until one is saved).
        /// </summary>
        public Stream GetAllLocalConfig()
        {
            string file = BaseConfig.BaseDir + "LocalConfig.xml";
            return new MemoryStream(File.Exists(file) ? File.ReadAllBytes(file) : Encoding.UTF8.GetBytes("<LocalConfig />"));
        }

        /// <summary>
        /// False when the stream is no XML document.
        /// </summary>
        public bool UpdateAllLocalConfig(Stream stream)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // No external resources are fetched while loading.
                doc.XmlResolver = null;
                doc.Load(stream);
                // A failure in saving also yields false.
                doc.Save(BaseConfig.BaseDir + "LocalConfig.xml");
                return true;
            }
            catch
            {
                return false;
            }
        }

        //过期的告警移出当前告警集合
        void CheckOverdue_Elapsed(object sender, ElapsedEventArgs e)
        {
            // A message triggered at t with Overdue 300 is dropped on the first tick after t + 300
            // s.
            lock (AlarmProcess.bufferAlarmMessageList)
                AlarmProcess.bufferAlarmMessageList.RemoveAll(m => m.TriggerTime.AddSeconds(m.AlarmTarge.Overdue) < DateTime.Now);
        }

        //新的方案目录（以检测步长命名）
        void watcherAlarmFileDir_Created(object sender, FileSystemEventArgs e)
        {
            int id;
            // Only folders whose name parses as an int start a process. An existing Step keeps its
            // process.
            if (int.TryParse(e.Name, out id) && Directory.Exists(e.FullPath))
                GetProcess(id);
        }

        /// <summary>
        /// The running AlarmProcess of a Step, started on its folder (created) when there is none.
        /// </summary>
        static AlarmProcess GetProcess(int step)
        {
            lock (AlarmProcess.clascoll)
            {
                AlarmProcess aProcess;
                if (!AlarmProcess.clascoll.TryGetValue(step, out aProcess))
                {
                    // No separator is added, so BaseDir must end with one. For example, BaseDir
                    // "Alarm\" and step 60 give "Alarm\60".
                    string path = BaseConfig.BaseDir + step;
                    Directory.CreateDirectory(path);
                    aProcess = new AlarmProcess(path);
                    AlarmProcess.clascoll.Add(step, aProcess);
                    aProcess.Interval = step;
                    aProcess.Start();
                }
                return aProcess;
            }
        }

        static AlarmProcess FindProcess(int step)
        {
            AlarmProcess aProcess;
            lock (AlarmProcess.clascoll)
                return AlarmProcess.clascoll.TryGetValue(step, out aProcess) ? aProcess : null;
        }

        static string AlarmFile(int step, string alarmCode)
        {
            return Path.Combine(BaseConfig.BaseDir + step, alarmCode + ".alarm");
        }

        static List<AlarmElementCollections> Alarms(AlarmProcess[] processes)
        {
            List<AlarmElementCollections> list = new List<AlarmElementCollections>();
            foreach (AlarmProcess process in processes)
                lock (process._AlarmElements)
                    list.AddRange(process._AlarmElements.Values);
            return list;
        }

        static Stream Messages(Func<AlarmMessage, bool> match)
        {
            lock (AlarmProcess.bufferAlarmMessageList)
                return Serialize(AlarmProcess.bufferAlarmMessageList.Where(match).ToArray());
        }

        static Stream Serialize(object graph)
        {
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, graph);
            // This rewinds the stream so the caller reads from the start.
            stream.Position = 0;
            return stream;
        }
    }
}
