/*
 * Starts the alarm service. On construction it turns every subfolder of BaseConfig.BaseDir whose
 * name parses as an integer into an AlarmProcess, registers it in the shared static
 * AlarmProcess.clascoll under that number, and starts it. A one-second timer and a watcher for
 * items created in BaseDir then pass further work to CheckOverdue_Elapsed and
 * watcherAlarmFileDir_Created. BaseConfig.BaseDir must be set before the first instance is built,
 * since every path comes from it.
 */
using System;
using System.Linq;
using Valvario.DataContract.Service;
using Valvario.Common;
using System.Timers;
using System.IO;
using Valvario.DataContract.FileData;
using Valvario.Client;
using System.ServiceModel;
using System.Threading;
namespace Valvario.Alarm
{
    /// <summary>
    /// 服务主入口   
    ///     加载处理类，返回客户端消息
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, MaxItemsInObjectGraph = int.MaxValue, ConcurrencyMode = ConcurrencyMode.Multiple, Namespace = "http://www.vendor.example")]
    public partial class Service : IAlarmContract
    {
        System.IO.FileSystemWatcher watcherAlarmFileDir;
        System.Timers.Timer CheckOverdue = new System.Timers.Timer();
        bool IsColse = false;



        public Service()
        {

            // Created first so that GetDirectories does not throw on a fresh data directory.
            Directory.CreateDirectory(BaseConfig.BaseDir);
            string[] paths = Directory.GetDirectories(BaseConfig.BaseDir);
            foreach (string path in paths)
            {
                DirectoryInfo thePathInfo = new DirectoryInfo(path);

                // Only folders with integer names become schemes. A folder named "Backup" is
                // skipped, while "30" gives id 30, which serves as both the collection key and the
                // process Interval.
                int id = 0;
                //获取方案编号
                if (int.TryParse(thePathInfo.Name, out id))
                {
                    AlarmProcess aProcess = new AlarmProcess(path);
                    //将对象存入类缓存
                    AlarmProcess.clascoll.Add(id, aProcess);
                    //设置告警方案循环时间
                    aProcess.Interval = id;
                    //开启循环监测
                    aProcess.Start();
                }
            }
            // Overdue check every 1000 ms, i.e. once per second.
            CheckOverdue.Interval = 1000;
            CheckOverdue.Elapsed += new System.Timers.ElapsedEventHandler(CheckOverdue_Elapsed);
            CheckOverdue.Enabled = true;
            if (Directory.Exists(BaseConfig.BaseDir))
            {
                Directory.CreateDirectory(BaseConfig.BaseDir);
                // Watches BaseDir so that newly created items can be picked up as new schemes (with the
                // system separator: MONO_IOMAP does not map the watcher's path).
                watcherAlarmFileDir = new FileSystemWatcher(BaseConfig.BaseDir.Replace('\\', Path.DirectorySeparatorChar));
                watcherAlarmFileDir.Created += new System.IO.FileSystemEventHandler(watcherAlarmFileDir_Created);
                watcherAlarmFileDir.EnableRaisingEvents = true;
            }
        }
        /// <summary>
        /// Runs once, before the first Service instance is constructed or any static member is
        /// used.
        /// </summary>
        static Service()
        {
             RenravanServer.Startup();
        }
    }
}
