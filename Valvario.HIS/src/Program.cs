/*
 * Picks one configured directory from the DDM XML file and copies its addresses, ports, data
 * folder and run settings into BaseConfig and _StartupInfo. It then opens a WCF host for the
 * history contract. The directory comes from the first command-line argument, or from a name typed
 * at the prompt after a start command; both paths share the same matching and setup steps and end
 * in Run. Main then stays in a prompt loop that offers info and exit. Stop closes the host and is
 * reached from exit and from the console control handler, which is registered first.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;
using Valvario.Common;
using Valvario.Common.ConfigWork;
using Valvario.Common.ConfigWork.DDMConfig;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;
using System.Xml;

namespace Valvario.HIS
{
    partial class Program
    {
        /// <summary>
        /// Event codes Windows passes to a console control handler; HandlerRoutine treats all five
        /// the same.
        /// </summary>
        private const int CTRL_C_EVENT = 0;
        private const int CTRL_BREAK_EVENT = 1;
        private const int CTRL_CLOSE_EVENT = 2;
        private const int CTRL_LOGOFF_EVENT = 5;
        private const int CTRL_SHUTDOWN_EVENT = 6;

        private static ServiceHost _serviceHisHost;
        private static ServiceHost _serviceSelHisHost;
        private static int MaxConnections;
        private static ConsoleCtrlDelegate _ctrlHandler;

        [DllImport("kernel32.dll")]
        private static extern bool SetConsoleCtrlHandler(ConsoleCtrlDelegate HandlerRoutine, bool Add);

        static void Main(string[] args)
        {
            OPResult result = OPResult.IS_SUCCESS;
            if (result == OPResult.IS_SUCCESS)
            {
                // Keep the delegate in a static field so it stays alive after being passed to SetConsoleCtrlHandler; the
                // native side only holds a function pointer, not a managed reference.
                ConsoleCtrlDelegate newEndBoot = new ConsoleCtrlDelegate(HandlerRoutine);
                _ctrlHandler = newEndBoot;
                bool is_success = SetConsoleCtrlHandler(newEndBoot, true);

                bool is_run = false;
                string directoryName = string.Empty;
                #region 初始化加密程序
                // Service.Init runs before any configuration is read or any host is opened, in
                // both startup paths.
                Service.Init();
                #endregion
                    #region 当启动DDMServer.exe文件时　传入参数执行
                    // The first argument names the directory to serve, and any further arguments
                    // are ignored.
                    if (args != null && args.Length > 0)
                    {
                        XmlDocument myXmlDocument = new XmlDocument();
                        // The config file is loaded from BaseDir before BaseDir is reassigned
                        // below, so it comes from the starting folder.
                        myXmlDocument.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);
                        XmlNode rootNode = myXmlDocument.SelectSingleNode(BaseConfig.GetXmlRootName);
                        valvarioDDM thisDDM = new valvarioDDM(rootNode, null, BaseConfig.GetXmlRootName);
                        directoryName = args[0];
                        // Names match without regard to case; the first match wins and the loop
                        // stops.
                        foreach (BaseElement current in thisDDM.localHost.directorys.Items)
                        {
                            if (((DDMConfig.directory)current).name.ToLower().Equals(directoryName.ToLower()))
                            {
                                _StartupInfo.AddressServiceDir = ((DDMConfig.directory)current).name;
                                _StartupInfo.BindingAddress = thisDDM.localHost.bindAddress;
                                // A dataDir that is blank or only "\\" falls back to a subfolder
                                // of the current BaseDir: BaseDir "D:\\His\\" with name "Plant1"
                                // becomes "D:\\His\\Plant1\\".
                                if (((DDMConfig.directory)current).valvarioDHIS.dataDir.Trim() != string.Empty && ((DDMConfig.directory)current).valvarioDHIS.dataDir != "\\")
                                    BaseConfig.BaseDir = ((DDMConfig.directory)current).valvarioDHIS.dataDir;
                                else
                                    BaseConfig.BaseDir += ((DDMConfig.directory)current).name + "\\";
                                BaseConfig.HttpPort = thisDDM.localHost.HttpPort;
                                BaseConfig.TcpPort = thisDDM.localHost.TcpPort;
                                BaseConfig.RunInfo = ((DDMConfig.directory)current).valvarioDHIS;
                                BaseConfig.DDMServerInfo = BaseConfig.GetDDMServerInfo(myXmlDocument);
                                BaseConfig.ServiceDirName = directoryName;
                                BaseConfig.ServiceName = thisDDM.localHost.serviceName;
                                // Run reads _StartupInfo.AddressServiceDir, so it must come after
                                // the fields above are filled.
                                Run();
                                is_run = true;
                                break;
                            }
                        }
                        // When no directory matches, this exception leaves Main uncaught and the
                        // process ends.
                        if (!is_run) throw new Exception("Valvario.DDM.Xml files  Not is' directoryName: " + directoryName);
                    }
                    #endregion
                    #region 进入DDM命令行
                    while (true)
                    {
                        Console.Write(">");
                        try
                        {
                            // Console.ReadLine returns null once input is closed, so ToLower
                            // throws and the catch ends Main without calling Stop.
                            directoryName = Console.ReadLine().ToLower();
                        }
                        catch
                        {
                            return;
                        }
                        // The start command is honoured only while no service runs; is_run, which
                        // the argument path also sets, blocks a second start.
                        if (!is_run && directoryName.EndsWith("http://www.vendor.example"))
                        {
                            XmlDocument myXmlDocument = new XmlDocument();
                            myXmlDocument.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);
                            XmlNode rootNode = myXmlDocument.SelectSingleNode(BaseConfig.GetXmlRootName);
                            valvarioDDM thisDDM = new valvarioDDM(rootNode, null, BaseConfig.GetXmlRootName);

                            Console.Write("directoryName:>");
                            // This name is matched without regard to case but stored in
                            // ServiceDirName exactly as typed.
                            directoryName = Console.ReadLine();
                            foreach (BaseElement current in thisDDM.localHost.directorys.Items)
                            {
                                if (((DDMConfig.directory)current).name.ToLower().Equals(directoryName.ToLower()))
                                {
                                    _StartupInfo.AddressServiceDir = ((DDMConfig.directory)current).name;
                                    _StartupInfo.BindingAddress = thisDDM.localHost.bindAddress;
                                    // Like the argument path, this branch takes the data folder
                                    // from valvarioDHIS, the same section RunInfo below comes
                                    // from.
                                    if (((DDMConfig.directory)current).valvarioDHIS.dataDir.Trim() != string.Empty && ((DDMConfig.directory)current).valvarioDHIS.dataDir != "\\")
                                        BaseConfig.BaseDir = ((DDMConfig.directory)current).valvarioDHIS.dataDir;
                                    else
                                        BaseConfig.BaseDir += ((DDMConfig.directory)current).name + "\\";
                                    BaseConfig.HttpPort = thisDDM.localHost.HttpPort;
                                    BaseConfig.TcpPort = thisDDM.localHost.TcpPort;
                                    BaseConfig.RunInfo = ((DDMConfig.directory)current).valvarioDHIS;
                                    BaseConfig.DDMServerInfo = BaseConfig.GetDDMServerInfo(myXmlDocument);
                                    BaseConfig.ServiceDirName = directoryName;
                                    BaseConfig.ServiceName = thisDDM.localHost.serviceName;
                                    Run();
                                    is_run = true;
                                    break;
                                }
                            }
                            // As in the argument path, an unknown name ends the program instead of
                            // returning to the prompt.
                            if (!is_run) throw new Exception("Valvario.DDM.Xml files  Not is' directoryName: " + directoryName);
                        }
                        else if (directoryName == "info")
                        {
                            Console.WriteLine("BaseDir:" + BaseConfig.BaseDir);
                            Console.WriteLine("BaseTime:" + BaseConfig.BaseTime.ToString());
                            Console.WriteLine("DDMCinfigFileName:" + BaseConfig.DDMCinfigFileName);
                            Console.WriteLine("ServiceDirName:" + BaseConfig.ServiceDirName);
                            // RunInfo is never set when "info" is typed before a service
                            // has started, so it is printed empty then.
                            Console.WriteLine("RunInfo:" + (BaseConfig.RunInfo == null ? "" : BaseConfig.RunInfo.Xml));
                        }
                        else if (directoryName == "exit")
                        {
                            // The host is closed before the return ends the process.
                            Stop();
                            return;
                        }
                        else
                        {
                            Console.WriteLine("error dictate");
                        }
                    }
                    #endregion
            }
        }

        /// <summary>
        /// Signature SetConsoleCtrlHandler calls back with; true marks the event as handled.
        /// </summary>
        delegate bool ConsoleCtrlDelegate(int CtrlType);

        /// <summary>
        /// Main fills its address fields, and Run opens the host from them.
        /// </summary>
        static StartupInfo _StartupInfo = new StartupInfo();

        /// <summary>
        /// Runs when Windows signals a console event; returning true reports it handled, and false
        /// lets the next handler in the chain act.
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
            // The endpoint path is "HistoryService/" plus the directory name, for example
            // "HistoryService/Plant1", and each call passes a fresh Service instance.
            _serviceHisHost = _StartupInfo.OpenHost(new Service(), typeof(Valvario.DataContract.Service.IHistoryContract), "HistoryService/" + _StartupInfo.AddressServiceDir);
        }

        static void Stop()
        {
            // Nulling the field turns later calls into no-ops, so exit followed by a close event
            // closes the host only once.
            if (_serviceHisHost != null)
            {
                _serviceHisHost.Close();
                _serviceHisHost = null;
            }
        }
    }
}
