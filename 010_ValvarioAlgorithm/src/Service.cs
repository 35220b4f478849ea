using System;
using System.Collections.Generic;
using System.ServiceModel;
using Valvario.DataContract;
using Valvario.DataContract.Service;
using Valvario.CalcDomain;
using System.IO;
using Valvario.Common;

namespace Valvario.Algorithm
{
    /// <summary>
    /// 1.实现IAigorithmContract中定义的协议
    /// 2.生成一个此类的实例
    /// 3.默认即符合WCF的调用方式
    /// </summary>
    [ServiceBehaviorAttribute(InstanceContextMode = InstanceContextMode.Single, MaxItemsInObjectGraph = 2147483647, ConcurrencyMode = ConcurrencyMode.Multiple, Namespace = "http://www.ddm-service.example")]
    public partial class Service : IAigorithmContract
    {
        /// <summary>
        /// 拷贝文件名称
        /// </summary>
        string[] CopyContextFile = new string[] 
        { 
            "Valvario.Window.Compress.dll",
            "Valvario.DataContract.dll",
            "Valvario.Common.dll",
            "Valvario.Client.dll",
            "Valvario.CalcProxy.dll",
            "Valvario.CalcBase.dll"
        };

        /// <summary>
        /// 警报文件监视器
        /// </summary>
        Dictionary<string, System.IO.FileSystemWatcher> watcherAlarmFileDir = new Dictionary<string, System.IO.FileSystemWatcher>();

        /// <summary>
        /// 文件锁
        /// </summary>
        object _fileLock = new object();

        /// <summary>
        /// 计算域管理器
        /// </summary>
        static DomainManage CalcDomain = null;

        static Service()
        {
            ApaecServer.Startup();
        }

        public Service()
        {
            // The field is static and is replaced on every construction.
            // InstanceContextMode.Single keeps it to one instance per host.
            CalcDomain = new DomainManage(BaseConfig.BaseDir);//注意，是静态变量。

            #region alarm file alarmFileDir
            // The base folder is created first because each language folder below sits inside it.
            if (Directory.Exists(BaseConfig.BaseDir) == false)
            {
                Directory.CreateDirectory(BaseConfig.BaseDir);
            }

            foreach (string CalcLanguageItem in BaseConfig.CalcLanguage)
            {
                // This is plain concatenation, so BaseDir must end with a separator. For example,
                // "D:\DDM\A\Calc\" plus "X" gives "D:\DDM\A\Calc\X".
                string path = string.Format("{0}{1}",BaseConfig.BaseDir, CalcLanguageItem);
                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
                // Only newly created files raise events, not changes to existing ones.
                FileSystemWatcher watcher = new FileSystemWatcher(path);
                watcher.Created += new FileSystemEventHandler(watcherAlarmFileDir_Created);
                watcher.EnableRaisingEvents = true;//启用监视
                // Dictionary.Add throws if BaseConfig.CalcLanguage lists the same language twice.
                watcherAlarmFileDir.Add(CalcLanguageItem, watcher);
            }
            #endregion

            // The engine starts only after every watcher is active, so files created while it
            // starts are still seen.
            CalcDomain.Start();
        }

        /// <summary>
        /// 客户端调用的更新算法文件
        /// </summary>
        public void ReLoadAlgorithm(int Interval, string Language)
        {
            // Both calls pass straight to the shared static DomainManage, so every client acts on
            // the same domain.
            CalcDomain.ReLoadAlgorithm(Interval, Language);
        }

        /// <summary>
        /// 停止算法
        /// </summary>
        public void StopAlgorithm(int Interval, string Language)
        {
            CalcDomain.Stop(Interval, Language);
        }
    }
}
