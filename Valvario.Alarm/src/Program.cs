/*
 * Console host for the alarm service. It picks a service directory from the DDM XML configuration,
 * either from the first command-line argument or from an interactive prompt. It then fills the
 * static BaseConfig settings and opens a WCF host for IAlarmContract under "AlarmService/" plus
 * that directory. After that it loops reading commands: "info" prints settings and "exit" stops.
 * One further command prompts for a directory while none has started. Stop closes the host and
 * stops each AlarmProcess held in clascoll. It is reached from "exit" or from the console control
 * handler.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Xml;
using Valvario.Alarm;
using Valvario.Common;
using Valvario.Common.ConfigWork;
using Valvario.Common.ConfigWork.DDMConfig;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;


namespace Valvario.Alarm
{
    partial class Program
    {
        /// <summary>
        /// Win32 console control event codes that SetConsoleCtrlHandler passes to the handler.
        /// </summary>
        private const int CTRL_C_EVENT = 0;
        private const int CTRL_BREAK_EVENT = 1;
        private const int CTRL_CLOSE_EVENT = 2;
        private const int CTRL_LOGOFF_EVENT = 5;
        private const int CTRL_SHUTDOWN_EVENT = 6;
        static ServiceHost _serviceRealHost;//服务对象
        static int MaxConnections;//最大连接数
        /// <summary>
        /// Holding the delegate in a static field keeps it from being garbage-collected while
        /// native code still holds a pointer to it.
        /// </summary>
        static ConsoleCtrlDelegate _ctrlHandler;


        /// <summary>
        /// Win32 API函数：设置控制台事件处理函数
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool SetConsoleCtrlHandler(ConsoleCtrlDelegate HandlerRoutine, bool Add);

        static void Main(string[] args)
        {
            ConsoleCtrlDelegate newDelegate = new ConsoleCtrlDelegate(HandlerRoutine);//注册关闭应用程序事件
            _ctrlHandler = newDelegate;
            bool ret = SetConsoleCtrlHandler(newDelegate, true);
            bool right = false;
            string serviceDirName = string.Empty;
            if (args != null && args.Length > 0) //支持命令下启动
            {
                //读取相关的配置文件
                XmlDocument doc = new XmlDocument();
                // Plain concatenation, so BaseDir must already end with a path separator.
                doc.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);  //告警加载DDM配置文件
                XmlNode rootNode = doc.SelectSingleNode("valvario.DDM");
                DDMConfig.valvarioDDM valvarioDDM = new DDMConfig.valvarioDDM(rootNode, null, "valvario.DDM");//key:v DDM配置信息

                // Only the first argument is used.
                serviceDirName = args[0];
                foreach (BaseElement item in valvarioDDM.localHost.directorys.Items)
                {
                    DDMConfig.directory pit = (DDMConfig.directory)item;
                    //分目录读取配置
                    if (pit.name.ToLower().Equals(serviceDirName.ToLower()))
                    {
                        _StartupInfo.AddressServiceDir = pit.name;
                        _StartupInfo.BindingAddress = valvarioDDM.localHost.bindAddress;
                        //新的数据存放路径
                        if (pit.valvarioAlarm.dataDir.Trim() != string.Empty && pit.valvarioAlarm.dataDir != "\\")
                        {
                            BaseConfig.BaseDir = pit.valvarioAlarm.dataDir;
                        }
                        else
                        {
                            BaseConfig.BaseDir += pit.name + "\\Alarm\\";
                        }
                        BaseConfig.HttpPort = valvarioDDM.localHost.HttpPort;
                        BaseConfig.TcpPort = valvarioDDM.localHost.TcpPort;
                        BaseConfig.RunInfo = pit.valvarioAlarm;
                        BaseConfig.ServiceName = valvarioDDM.localHost.serviceName;
                        BaseConfig.DDMServerInfo = BaseConfig.GetDDMServerInfo(doc);
                        BaseConfig.ServiceDirName = serviceDirName;
                        // Run comes after every BaseConfig value is set, so the service starts
                        // with the chosen directory's settings.
                        Run();
                        right = true;
                        break;
                    }
                }
                // With no match, only a message is printed and the command loop still starts.
                if (!right)
                    Console.WriteLine("Valvario.DDM.Xml files  Not is' directoryName: " + serviceDirName);
            }
            while (true)
            {
                Console.Write(">");
                try
                {
                    // ReadLine returns null when input ends; ToLower then throws and the catch
                    // leaves the loop.
                    serviceDirName = Console.ReadLine().ToLower();
                }
                catch
                {
                    break;
                }
                // The input is already lower-cased and is tested by suffix. This branch is open
                // only while no directory has started.
                if (!right && serviceDirName.EndsWith("http://www.vendor.example"))
                {
                    XmlDocument doc = new XmlDocument();
                    // BaseDir still holds its startup value here, because it changes only on a
                    // match, and a match also sets right.
                    doc.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);  //告警加载DDM配置文件
                    XmlNode rootNode = doc.SelectSingleNode("valvario.DDM");
                    DDMConfig.valvarioDDM valvarioDDM = new DDMConfig.valvarioDDM(rootNode, null, "valvario.DDM");//key:v DDM配置信息
                    Console.Write("directoryName:>");
                    serviceDirName = Console.ReadLine();
                    foreach (BaseElement item in valvarioDDM.localHost.directorys.Items)
                    {
                        DDMConfig.directory pit = (DDMConfig.directory)item;
                        //分目录读取配置
                        if (pit.name.ToLower().Equals(serviceDirName.ToLower()))
                        {
                            _StartupInfo.AddressServiceDir = pit.name;
                            _StartupInfo.BindingAddress = valvarioDDM.localHost.bindAddress;
                            //新的数据存放路径
                            if (pit.valvarioAlarm.dataDir.Trim() != string.Empty && pit.valvarioAlarm.dataDir != "\\")
                            {
                                BaseConfig.BaseDir = pit.valvarioAlarm.dataDir;
                            }
                            else
                            {
                                BaseConfig.BaseDir += pit.name + "\\Alarm\\";
                            }
                            BaseConfig.HttpPort = valvarioDDM.localHost.HttpPort;
                            BaseConfig.TcpPort = valvarioDDM.localHost.TcpPort;
                            BaseConfig.RunInfo = pit.valvarioAlarm;
                            BaseConfig.ServiceName = valvarioDDM.localHost.serviceName;
                            BaseConfig.DDMServerInfo = BaseConfig.GetDDMServerInfo(doc);
                            BaseConfig.ServiceDirName = serviceDirName;
                            Run();
                            right = true;
                            break;
                        }
                    }
                    if (!right)
                        Console.WriteLine("Valvario.DDM.Xml files  Not is' directoryName: "+serviceDirName);
                }
                else if (serviceDirName == "info")
                {
                    Console.WriteLine("BaseDir:" + BaseConfig.BaseDir);
                    Console.WriteLine("BaseTime:" + BaseConfig.BaseTime.ToString());
                    Console.WriteLine("DDMCinfigFileName:" + BaseConfig.DDMCinfigFileName);
                    Console.WriteLine("ServiceDirName:" + BaseConfig.ServiceDirName);
                    Console.WriteLine("RunInfo:" + (BaseConfig.RunInfo == null ? "" : BaseConfig.RunInfo.Xml));
                }
                else if (serviceDirName == "exit")
                {
                    // Stops the host and the processes, then leaves the loop, which ends Main.
                    Stop();
                    break;
                }
                else
                {
                    Console.WriteLine("error dictate");
                }
            }
        }

        /// <summary>
        /// Signature SetConsoleCtrlHandler calls back with; true marks the event as handled.
        /// </summary>
        delegate bool ConsoleCtrlDelegate(int CtrlType);

        static StartupInfo _StartupInfo = new StartupInfo();

        /// <summary>
        /// Windows calls this on a thread of its own, so Stop can run alongside the command loop.
        /// Returning true marks the event as handled; other codes return false so the next handler
        /// sees them.
        /// </summary>
        static bool HandlerRoutine(int CtrlType)
        {
            switch (CtrlType)
            {
                case CTRL_C_EVENT:
                case CTRL_BREAK_EVENT:
                case CTRL_CLOSE_EVENT:
                case CTRL_LOGOFF_EVENT:
                case CTRL_SHUTDOWN_EVENT:
                    Stop();
                    return true;
            }
            return false;
        }

        static void Run()
        {
            // Hosts one Service instance at an address relative to the service directory, e.g.
            // "AlarmService/Plant1".
            _serviceRealHost = _StartupInfo.OpenHost(new Service(), typeof(Valvario.DataContract.Service.IAlarmContract), "AlarmService/" + _StartupInfo.AddressServiceDir);
        }

        static void Stop()
        {
            // Clearing the field makes a second Stop, such as "exit" followed by a close event,
            // skip the host.
            if (_serviceRealHost != null)
            {
                _serviceRealHost.Close();
                _serviceRealHost = null;
            }
            // Each process's Stop also closes the NetClient that all BaseAlarm instances share.
            foreach (AlarmProcess process in AlarmProcess.clascoll.Values)
                process.Stop();
        }
    }
}
