/*
 * Console host that picks directories from the DDM XML configuration and runs their synchronizers.
 * A directory name, given as the first argument or at a second prompt, selects matching
 * directories. AddProcess turns each of their synchro items into a synchronizer of the item's
 * kind, BaseConfig receives the service and directory names, and Run starts them all. The prompt
 * loop also prints settings and exits. The exit command and the console control handler both call
 * Stop, which stops every synchronizer and then logs the shared NetClient out.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Valvario.Common.ConfigWork;
using Valvario.Common;
using Valvario.Common.Error;
using System.Xml;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;

namespace Valvario.Syn
{
    partial class Program
    {
        /// <summary>
        /// Console control event codes as Windows passes them to HandlerRoutine, which stops the
        /// synchronizers on any of these five.
        /// </summary>
        const int CTRL_C_EVENT = 0;
        const int CTRL_BREAK_EVENT = 1;
        const int CTRL_CLOSE_EVENT = 2;
        const int CTRL_LOGOFF_EVENT = 5;
        const int CTRL_SHUTDOWN_EVENT = 6;

        /// <summary>
        /// Every synchronizer AddProcess has created; Run and Stop walk it in order, and only the
        /// exit command clears it.
        /// </summary>
        static List<ISynchroContract> synchroServices = new List<ISynchroContract>();

        /// <summary>
        /// Holds the registered console control handler for the life of the process.
        /// </summary>
        private static ConsoleCtrlDelegate consoleControl;

        //调用windows的库函数，处理关闭窗口等事件
        [DllImport("kernel32.dll")]
        private static extern bool SetConsoleCtrlHandler(ConsoleCtrlDelegate HandlerRoutine, bool Add);

        static void Main(string[] args)
        {
            // The delegate is kept in a static field while the native handler is registered.
            consoleControl = new ConsoleCtrlDelegate(HandlerRoutine);
            bool result = SetConsoleCtrlHandler(consoleControl, true);//处理关闭窗口

            #region 挂靠
            // With an argument, synchronization starts before the prompt is first shown; without
            // one, the prompt loop starts at once and only its selection command can start
            // anything.
            if (args!=null&&args.Length>0)
            {
                Console.WriteLine(args[0]);
                XmlDocument xmldoc = new XmlDocument();
                // A missing config file makes Load throw here, before any synchronizer exists.
                xmldoc.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);
                XmlNode ddmnode = xmldoc.SelectSingleNode("valvario.DDM");
                DDMConfig.valvarioDDM ddm = new DDMConfig.valvarioDDM(ddmnode, null, "valvario.DDM");
                string tigger = args[0];
                // Names are compared case-insensitively; every matching directory adds all six
                // synchronizer kinds.
                foreach (DDMConfig.directory item in ddm.localHost.directorys.Items)
	            {
                    if (item.name.ToLower().Equals(tigger.ToLower()))
                    {
                        // AddProcess is called for each kind, so a directory may start up to six
                        // synchronizers.
                        AddProcess(item.valvarioRTDBS.synchro.FILES);
                        AddProcess(item.valvarioRTDBS.synchro.MSMQ);
                        AddProcess(item.valvarioRTDBS.synchro.RDBMS);
                        AddProcess(item.valvarioRTDBS.synchro.RTDBS);
                        AddProcess(item.valvarioRTDBS.synchro.UDPS);
                        AddProcess(item.valvarioRTDBS.synchro.WebPage);
                        // RunInfo keeps the synchro element of the last matching directory; the
                        // info command prints its Xml.
                        BaseConfig.RunInfo = item.valvarioRTDBS.synchro;
                    }
	            }

                // Zero means no directory matched or the matches had no synchro items; unlike the
                // prompt path, the message is printed and the loop still runs.
                if (synchroServices.Count == 0)
                {
                    Console.WriteLine("Valvario.DDM.Xml files  Not is' synchro");
                }
                else
                {
                    // These are set before Run because each period's GetRulesData queries the
                    // NetClient with ServiceName and ServiceDirName, and failures are logged under
                    // them; ServiceDirName keeps the argument as typed, so "Plant1" matching
                    // directory "plant1" is stored as "Plant1".
                    BaseConfig.ServiceName = ddm.localHost.serviceName;
                    BaseConfig.ServiceDirName = tigger;
                    BaseConfig.DDMServerInfo = BaseConfig.GetDDMServerInfo(xmldoc);
                    Run();
                }
            }
            #endregion

            while (true)
            {
                Console.Write(">");
                // Commands are lower-cased, so "INFO" and "Exit" are accepted; end of input is exit.
                string cmd = (Console.ReadLine() ?? "exit").ToLower();
                // A command with this fixed ending, compared after lower-casing, repeats the
                // startup selection for a directory name read at a second prompt.
                if (cmd.EndsWith("http://www.syncvendor.example"))
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);
                    XmlNode ddmnode = xmldoc.SelectSingleNode("valvario.DDM");
                    DDMConfig.valvarioDDM ddm = new DDMConfig.valvarioDDM(ddmnode, null, "valvario.DDM");
                    Console.Write("directoryName:>");
                    string setting = Console.ReadLine().ToLower();
                    // The thread waits 30 seconds here before searching and reads no commands
                    // meanwhile.
                    System.Threading.Thread.Sleep(30000);
                    foreach (DDMConfig.directory item in ddm.localHost.directorys.Items)
                    {
                        if (item.name.ToLower().Equals(setting.ToLower()))
                        {
                            AddProcess(item.valvarioRTDBS.synchro.FILES);
                            AddProcess(item.valvarioRTDBS.synchro.MSMQ);
                            AddProcess(item.valvarioRTDBS.synchro.RDBMS);
                            AddProcess(item.valvarioRTDBS.synchro.RTDBS);
                            AddProcess(item.valvarioRTDBS.synchro.UDPS);
                            AddProcess(item.valvarioRTDBS.synchro.WebPage);
                            BaseConfig.RunInfo = item.valvarioRTDBS.synchro;
                        }
                    }
                    if (synchroServices.Count == 0)
                    {
                        Console.WriteLine("Valvario.DDM.Xml files  Not is' synchro");
                        // Finding nothing here returns from Main and ends the program; nothing is
                        // running then, as the list is empty.
                        return;
                    }
                    else
                    {
                        BaseConfig.ServiceName = ddm.localHost.serviceName;
                        // The name was lower-cased when read, so on this path ServiceDirName is
                        // always lower case, unlike the argument path.
                        BaseConfig.ServiceDirName = setting;
                        BaseConfig.DDMServerInfo = BaseConfig.GetDDMServerInfo(xmldoc);
                        Run();
                    }
                }
                else if (cmd == "info")
                {
                    Console.WriteLine("BaseDir:"+BaseConfig.BaseDir);
                    Console.WriteLine("BaseTime:" + BaseConfig.BaseTime.ToString());
                    Console.WriteLine("DDMCinfigFileName:" + BaseConfig.DDMCinfigFileName);
                    Console.WriteLine("ServiceDirName:" + BaseConfig.ServiceDirName);
                    Console.WriteLine("RunInfo:" + (BaseConfig.RunInfo == null ? "" : BaseConfig.RunInfo.Xml));
                }
                else if (cmd == "exit")
                {
                    // Stop runs before Clear so every timer is disposed and the NetClient logged
                    // out while the list still holds the synchronizers.
                    Stop();
                    synchroServices.Clear();
                    return;
                }
                else
                {
                    Console.WriteLine("error dictate");
                }
            }
        }

        internal delegate bool ConsoleCtrlDelegate(int CtrlType);

        static bool HandlerRoutine(int CtrlType)
        {
            // Returning true after Stop tells Windows the event is handled; any other code returns
            // false and passes to the next handler.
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
        /// Starts every synchronizer; one whose item cannot start is logged and left idle.
        /// </summary>
        static void Run()
        {
            // For example, a non-numeric synchroSpace makes int.Parse throw inside Start; the
            // message is logged with the directory name and the loop goes on to the next item.
            foreach (ISynchroContract item in synchroServices)
            {
                try
                {
                    item.Start();
                }
                catch (Exception er)
                {
                    LogEvents.writeSysLog(BaseConfig.ServiceName, "synchro " + BaseConfig.ServiceDirName + ": " + er.Message);
                }
            }
        }

        static void Stop()
        {
            foreach (ISynchroContract item in synchroServices)
                item.Stop();
            // CloseNet takes the same lock each period holds while it reads and delivers, so it
            // waits for a running period to end before logging out.
            BaseSynchro.CloseNet();
        }

        /// <summary>
        /// Adds one synchronizer per item of a synchro list, of the item's kind.
        /// </summary>
        static void AddProcess(BaseElementList items)
        {
            // Each element is tested against the six config types in turn; an element of any other
            // type adds nothing.
            foreach (BaseElement item in items.Items)
            {
                if (item is DDMConfig.OnlyFILE) synchroServices.Add(new Files(item));
                else if (item is DDMConfig.OnlyMSMQ) synchroServices.Add(new MSMQ(item));
                else if (item is DDMConfig.OnlydataSource) synchroServices.Add(new DBMS(item));
                else if (item is DDMConfig.OnlyRTDBS) synchroServices.Add(new RTDBS(item));
                else if (item is DDMConfig.OnlyUDP) synchroServices.Add(new UDP(item));
                else if (item is DDMConfig.OnlyWebPage) synchroServices.Add(new WebPage(item));
            }
        }
    }
}
