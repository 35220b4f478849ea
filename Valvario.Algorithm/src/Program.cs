/*
 * Console host for the calculation service. It registers a console control handler, then reads the
 * DDM XML configuration and looks for the directory entry named by the first argument or, later,
 * by a name typed at the prompt. For the matching entry it fills BaseConfig (data folder, ports,
 * run info, service name) and the startup info. Only after that does it call Run, which constructs
 * Service and opens its host; the order matters because Service's constructor reads
 * BaseConfig.BaseDir. A console loop accepts "info" and "exit", and Stop, reached from "exit" or
 * the control handler, closes the host and disposes the shared calculation domain.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using Valvario.DataContract;
using Valvario.DataContract.Service;
using Valvario.CalcDomain;
using Valvario.Common.ConfigWork.DDMConfig;
using System.Xml;
using Valvario.Common;
using System.Runtime.InteropServices;
using System.IO;

namespace Valvario.Algorithm
{
    partial class Program
    {
        #region control exit

        //使用控制台类，拦截“X”事件
        private const int CTRL_C_EVENT = 0;
        private const int CTRL_BREAK_EVENT = 1;
        private const int CTRL_CLOSE_EVENT = 2;
        private const int CTRL_LOGOFF_EVENT = 5;
        private const int CTRL_SHUTDOWN_EVENT = 6;

        /// <summary>
        /// Passing true as Add appends HandlerRoutine to the process's list of console control
        /// handlers.
        /// </summary>
        [DllImport("Kernel32")]
        private static extern bool SetConsoleCtrlHandler(ConsoleCtrlDelegate HandlerRoutine, bool Add);
        #endregion

        /// <summary>
        /// Host opened by Run; Stop closes it and sets it back to null, so a second Stop leaves the
        /// host alone.
        /// </summary>
        static System.ServiceModel.ServiceHost _serviceRealHost;

        //保存委托引用，防止被回收
        static ConsoleCtrlDelegate _ctrlHandler;

        /// <summary>
        /// Signature SetConsoleCtrlHandler calls back with; true marks the event as handled.
        /// </summary>
        delegate bool ConsoleCtrlDelegate(int CtrlType);

        /// <summary>
        /// Gets the matched directory's name and bind address before Run uses it to open the host.
        /// </summary>
        static StartupInfo _StartupInfo = new StartupInfo();

        /// <summary>
        /// The system calls this on its own thread. For Ctrl+C, Ctrl+Break, console close, logoff
        /// and shutdown it stops the service and reports the event handled; any other code returns
        /// false so the next handler in the chain runs.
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

        /// <summary>
        /// Starts the calculations (Service) and serves IAigorithmContract at /CalcService/{dir} (both endpoints).
        /// </summary>
        static void Run()
        {
            // Constructing Service here starts the calculation domain, so every BaseConfig value
            // Main sets must already be in place.
            _serviceRealHost = _StartupInfo.OpenHost(new Service(), typeof(IAigorithmContract), "CalcService/" + _StartupInfo.AddressServiceDir);
        }

        /// <summary>
        /// The host is closed before the domain is disposed, so WCF stops taking calls before the
        /// domain those calls use goes away.
        /// </summary>
        static void Stop()
        {
            if (_serviceRealHost != null)
            {
                _serviceRealHost.Close();
                _serviceRealHost = null;
            }
            // The domain is a static field of Service, set in its constructor; it stays null when
            // Run was never reached.
            if (Service.CalcDomain != null)
            {
                Service.CalcDomain.Dispose();
            }
        }
       
        /// <summary>
        /// 算法端启动执行入口
        /// </summary>
        /// <param name="args"></param>
        static void Main(string[] args)
        {
            #region control exit

            //SetConsoleCtrlHandler方法，需要使用委托
            ConsoleCtrlDelegate handler = new ConsoleCtrlDelegate(HandlerRoutine);
            _ctrlHandler = handler;
            bool b = SetConsoleCtrlHandler(handler, true);
            #endregion


            // Records that a directory has started; once true it also disables the interactive
            // start branch in the loop below.
            bool IsFind = false;
            string strReadLine = string.Empty;
            if (args != null && args.Length > 0)//接求执行参数自启动
            {
                XmlDocument doc = new XmlDocument();
                // The config file is read from BaseDir as it stands at startup, before the match
                // below replaces BaseDir with the directory's data folder.
                doc.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);

                XmlNode root = doc.SelectSingleNode("valvario.DDM");
                valvarioDDM _ddm = new valvarioDDM(root, null, "valvario.DDM");

                strReadLine = args[0];
                foreach (directory item in _ddm.localHost.directorys.Items)
                {
                    // Names compare case-insensitively; the first match wins and the loop stops.
                    if (item.name.ToLower().Equals(strReadLine.ToLower()))
                    {
                        _StartupInfo.AddressServiceDir = item.name;
                        _StartupInfo.BindingAddress = _ddm.localHost.bindAddress;
                        // A blank dataDir or a single backslash falls back to the default path.
                        // With BaseDir "D:\DDM\" and name "A", that gives "D:\DDM\A\Calc\" (separators of the system).
                        if (item.valvarioAlgorithm.dataDir.Trim() != string.Empty && item.valvarioAlgorithm.dataDir != "\\")
                        {
                            // A configured dataDir is taken as-is. Service builds paths by
                            // appending names to BaseDir, so this value needs a trailing
                            // separator.
                            BaseConfig.BaseDir = item.valvarioAlgorithm.dataDir;
                        }
                        else
                        {
                            BaseConfig.BaseDir = Path.Combine(BaseConfig.BaseDir, item.name, "Calc") + Path.DirectorySeparatorChar;
                        }

                        BaseConfig.RunInfo = item.valvarioAlgorithm;

                        BaseConfig.ServiceName = _ddm.localHost.serviceName;
                        BaseConfig.DDMServerInfo = BaseConfig.GetDDMServerInfo(doc);
                        BaseConfig.HttpPort = _ddm.localHost.HttpPort;
                        BaseConfig.TcpPort = _ddm.localHost.TcpPort;
                        // ServiceDirName keeps the argument as typed, while AddressServiceDir
                        // above takes the configured spelling of the name.
                        BaseConfig.ServiceDirName = strReadLine;
                        
                        //开始计算引擎
                        Run();
                        IsFind = true;
                        break;
                    }
                }
                if (!IsFind)
                {
                    // With no match nothing is started and the prompt loop still runs, so a name
                    // can be entered there instead.
                    Console.WriteLine("Valvario.DDM.Xml files  Not is' directoryName: " + strReadLine);
                }
            }

            while (true)
            {
                Console.Write(">");
                try
                {
                    // Commands are lowered, so "INFO" and "Exit" also work. At end of input
                    // ReadLine returns null, ToLower throws, and the catch ends the loop.
                    strReadLine = Console.ReadLine().ToLower();
                }
                catch
                {
                    break;
                }

                // The interactive start is offered only while no directory has started, and only
                // for a line ending in the same string the service uses as its namespace. After a
                // start, such a line falls through to "error dictate".
                if (!IsFind&&strReadLine.EndsWith("http://www.ddm-service.example"))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);

                    XmlNode root = doc.SelectSingleNode("valvario.DDM");
                    valvarioDDM _ddm = new valvarioDDM(root, null, "valvario.DDM");

                    Console.Write("directoryName:>");
                    // This name is not lowered: matching below ignores case, and ServiceDirName
                    // receives it as typed.
                    strReadLine = Console.ReadLine();
                    foreach (directory item in _ddm.localHost.directorys.Items)
                    {
                        if (item.name.ToLower().Equals(strReadLine.ToLower()))
                        {
                            _StartupInfo.AddressServiceDir = item.name;
                            _StartupInfo.BindingAddress = _ddm.localHost.bindAddress;
                            // Same fallback to BaseDir\name\Calc\ as in the argument path.
                            if (item.valvarioAlgorithm.dataDir.Trim() != string.Empty && item.valvarioAlgorithm.dataDir != "\\")
                            {
                                BaseConfig.BaseDir = item.valvarioAlgorithm.dataDir;
                            }
                            else
                            {
                                BaseConfig.BaseDir = Path.Combine(BaseConfig.BaseDir, item.name, "Calc") + Path.DirectorySeparatorChar;
                            }

                            BaseConfig.HttpPort = _ddm.localHost.HttpPort;
                            BaseConfig.TcpPort = _ddm.localHost.TcpPort;

                            BaseConfig.RunInfo = item.valvarioAlgorithm;

                            BaseConfig.ServiceName = _ddm.localHost.serviceName;
                            BaseConfig.DDMServerInfo = BaseConfig.GetDDMServerInfo(doc);
                            BaseConfig.ServiceDirName = strReadLine;

                            //开始计算引擎
                            Run();
                            IsFind = true;
                            break;
                        }
                    }
                    if (!IsFind)
                    {
                        Console.WriteLine("Valvario.DDM.Xml files  Not is' directoryName: " + strReadLine);
                    }

                }
                else if (strReadLine == "info")
                {
                    Console.WriteLine("BaseDir:" + BaseConfig.BaseDir);
                    Console.WriteLine("BaseTime:" + BaseConfig.BaseTime.ToString());
                    Console.WriteLine("DDMCinfigFileName:" + BaseConfig.DDMCinfigFileName);
                    Console.WriteLine("ServiceDirName:" + BaseConfig.ServiceDirName);
                    Console.WriteLine("RunInfo:" + (BaseConfig.RunInfo == null ? "" : BaseConfig.RunInfo.Xml));
                }
                else if (strReadLine == "exit")
                {
                    // Stopping and then breaking out of the loop ends Main and the process.
                    Stop();
                    break;
                }
                else
                    Console.WriteLine("error dictate");

            }
        }

        /// <summary>
        /// Runs before Main, so ApaecServer.Startup is called ahead of any configuration read or
        /// host opening.
        /// </summary>
        static Program()
        {
            ApaecServer.Startup();
        }
    }
}
