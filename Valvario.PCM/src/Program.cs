/*
 * Hosts the point-collocation service for one configured directory from a console process. Main
 * registers a Windows console control handler, then chooses a directory either from the first
 * command-line argument or from an interactive prompt, matching it by name against the directory
 * list in the DDM XML configuration. A match copies that directory's data folder, ports, run
 * settings and service name into the shared static BaseConfig, and then Run opens the host. Stop
 * closes the host on "exit" or on a console control event. After a start the console loop keeps
 * running, answering "info" and "exit".
 */
using Valvario.Common;
using Valvario.Common.ConfigWork.DDMConfig;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Xml;

namespace Valvario.PCM
{
    public partial class Program
    {
        #region Windows 控制台关闭处理例程（安全关闭服务，防止非托管使用的内存）
        /// <summary>
        /// Values match the Win32 control codes that HandlerRoutine receives.
        /// </summary>
        const int CTRL_C_EVENT = 0;
        const int CTRL_BREAK_EVENT = 1;
        const int CTRL_CLOSE_EVENT = 2;
        const int CTRL_LOGOFF_EVENT = 5;
        const int CTRL_SHUTDOWN_EVENT = 6;
        #endregion

        /// <summary>
        /// Runs once, before Main.
        /// </summary>
        static Program()
        {
            ApaecServer.Startup();
        }

        static void Main(string[] args)
        {
            //使用windows API,写入windows消息 SetConsoleCtrlHandler 安全退出控制台程序
            ConsoleCtrlDelegate CtrlCHandler = new ConsoleCtrlDelegate(HandlerRoutine);
            // The static field keeps the delegate reachable, so the garbage collector cannot
            // reclaim it while kernel32 still holds its function pointer.
            _ctrlCHandlerRef = CtrlCHandler;
            bool a = SetConsoleCtrlHandler(CtrlCHandler, true);

            // This flag also acts as the guard that stops the prompt path from starting a second
            // directory.
            _StartupInfo.StartregByDirectoryName = false;
            string strdirectoryName = string.Empty;
            if (args != null && args.Length > 0)
            {
                XmlDocument doc = new XmlDocument();
                // The config file is read from the startup BaseDir, because BaseDir is reassigned
                // only after a match.
                doc.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);
                XmlNode node = doc.SelectSingleNode(BaseConfig.GetXmlRootName);
                DDMConfig.valvarioDDM info = new DDMConfig.valvarioDDM(node, null, BaseConfig.GetXmlRootName);
                strdirectoryName = args[0];
                foreach (DDMConfig.directory d in info.localHost.directorys.Items)
                {
                    // Names are compared case-insensitively, and the break below starts only the
                    // first directory that matches.
                    if (d.name.ToLower().Equals(strdirectoryName.ToLower()))
                    {
                        _StartupInfo.AddressServiceDir = d.name;
                        _StartupInfo.BindingAddress = info.localHost.bindAddress;
                        // A non-blank dataDir other than a lone backslash is used as given;
                        // otherwise the directory's name is appended, e.g. BaseDir "C:\V\" with
                        // name "Alpha" becomes "C:\V\Alpha\".
                        if (d.valvarioPCFG.dataDir.Trim() != string.Empty && d.valvarioPCFG.dataDir != "\\")
                        {
                            BaseConfig.BaseDir = d.valvarioPCFG.dataDir;
                        }
                        else
                        {
                            BaseConfig.BaseDir = BaseConfig.BaseDir + d.name + "\\";
                        }
                        BaseConfig.HttpPort = info.localHost.HttpPort;
                        BaseConfig.TcpPort = info.localHost.TcpPort;
                        BaseConfig.RunInfo = d.valvarioPCFG;
                        BaseConfig.DDMServerInfo = BaseConfig.GetDDMServerInfo(doc);
                        // ServiceDirName keeps the spelling of the argument and names the Service
                        // store file, while AddressServiceDir takes the spelling from the config.
                        BaseConfig.ServiceDirName = strdirectoryName;
                        BaseConfig.ServiceName = info.localHost.serviceName;
                        // Run comes after every BaseConfig value is set, since Service builds its
                        // store path from them.
                        Run();
                        _StartupInfo.StartregByDirectoryName = true;
                        break;
                    }
                }
                // With no match nothing is hosted, and the loop below still offers the prompt
                // path.
                if (!_StartupInfo.StartregByDirectoryName)
                {
                    Console.WriteLine("Valvario.DDM.Xml files  Not is' directoryName: " + strdirectoryName);
                }
            }
            while (true)
            {
                Console.Write(">");
                try
                {
                    // Input is lowercased, so "INFO" and "Exit" also match. A null from ReadLine
                    // at end of input makes ToLower throw, which ends the loop as well.
                    strdirectoryName = Console.ReadLine().ToLower();
                }
                catch
                {
                    // Ctrl-C will cause the ReadLine to throw an end of file.
                    // Catch this and exit gracefully.
                    break;
                }
                // This path applies only while no directory is running; once one has started, this
                // input falls through to "error dictate".
                if (!_StartupInfo.StartregByDirectoryName && strdirectoryName.EndsWith("http://www.pointhost.example"))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);
                    XmlNode node = doc.SelectSingleNode(BaseConfig.GetXmlRootName);
                    DDMConfig.valvarioDDM info = new DDMConfig.valvarioDDM(node, null, BaseConfig.GetXmlRootName);
                    Console.Write("directoryName:>");
                    // This answer is not lowercased, so ServiceDirName and the store file name
                    // keep the spelling as typed.
                    strdirectoryName = Console.ReadLine();
                    foreach (DDMConfig.directory d in info.localHost.directorys.Items)
                    {
                        if (d.name.ToLower().Equals(strdirectoryName.ToLower()))
                        {
                            _StartupInfo.AddressServiceDir = d.name;
                            _StartupInfo.BindingAddress = info.localHost.bindAddress;
                            if (d.valvarioPCFG.dataDir.Trim() != string.Empty && d.valvarioPCFG.dataDir != "\\")
                            {
                                BaseConfig.BaseDir = d.valvarioPCFG.dataDir;
                            }
                            else
                            {
                                BaseConfig.BaseDir = BaseConfig.BaseDir + d.name + "\\";
                            }
                            BaseConfig.HttpPort = info.localHost.HttpPort;
                            BaseConfig.TcpPort = info.localHost.TcpPort;
                            BaseConfig.RunInfo = d.valvarioPCFG;
                            BaseConfig.DDMServerInfo = BaseConfig.GetDDMServerInfo(doc);
                            BaseConfig.ServiceDirName = strdirectoryName;
                            BaseConfig.ServiceName = info.localHost.serviceName;
                            Run();
                            _StartupInfo.StartregByDirectoryName = true;
                            break;
                        }
                    }
                    if (!_StartupInfo.StartregByDirectoryName)
                    {
                        Console.WriteLine("Valvario.DDM.Xml files  Not is' directoryName: " + strdirectoryName);
                    }
                }
                else if (strdirectoryName == "info")
                {
                    Console.WriteLine("BaseDir:" + BaseConfig.BaseDir);
                    Console.WriteLine("BaseTime:" + BaseConfig.BaseTime.ToString());
                    Console.WriteLine("DDMCinfigFileName:" + BaseConfig.DDMCinfigFileName);
                    Console.WriteLine("ServiceDirName:" + BaseConfig.ServiceDirName);
                    // RunInfo is assigned only when a directory starts, so "info" before that
                    // prints it empty.
                    Console.WriteLine("RunInfo:" + (BaseConfig.RunInfo == null ? "" : BaseConfig.RunInfo.Xml));
                }
                else if (strdirectoryName == "exit")
                {
                    // The host is closed before the loop ends and Main returns.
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
        /// 最大连接数
        /// </summary>
        static int MaxConnections;
        private static ConsoleCtrlDelegate _ctrlCHandlerRef;
        #region   CTRL+C   SYSTEM   HANDLER   例程自动关闭服务部分
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool SetConsoleCtrlHandler(ConsoleCtrlDelegate
      HandlerRoutine, bool Add);
        #endregion
        /// <summary>
        /// Set by Run and cleared by Stop, so a non-null value means a host is open.
        /// </summary>
        private static ServiceHost _serviceCgfHost = null;

        /// <summary>
        /// Signature SetConsoleCtrlHandler calls back with; true marks the event as handled.
        /// </summary>
        delegate bool ConsoleCtrlDelegate(int CtrlType);

        static StartupInfo _StartupInfo = new StartupInfo();

        /// <summary>
        /// Windows calls this on a thread it creates. Returning false for any other code passes the
        /// event on to the next handler in the chain.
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
            // For directory "Alpha" the relative address is "PCollService/Alpha", served by
            // Service under the point-collocation contract.
            _serviceCgfHost = _StartupInfo.OpenHost(typeof(Service), typeof(Valvario.DataContract.Service.IPointCollocateContract), "PCollService/" + _StartupInfo.AddressServiceDir);
        }

        static void Stop()
        {
            // Clearing the field after Close makes a second call, from "exit" and then a control
            // event, do nothing.
            if (_serviceCgfHost != null)
            {
                _serviceCgfHost.Close();
                _serviceCgfHost = null;
            }
        }
    }
}
