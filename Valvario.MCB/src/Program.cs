/*
 * Main finds the entry in the DDM config's localHost directorys whose name matches args[0] and
 * copies its settings into the static BaseConfig. Run then starts the real-time Service and opens
 * its host, and a console loop takes commands until it stops. Stop closes the host before it stops
 * the Service.
 */
using System;
using System.ServiceModel;
using System.Xml;
using Valvario.Common;
using Valvario.DataContract.Service;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;

namespace Valvario.MCB
{
    /// <summary>
    /// The MCB console program: args[0] names the directory of the DDM config whose valvario.RTDBS it
    /// serves at /RealService/{directory}; "exit" or the end of input stops it.
    /// </summary>
    class Program
    {
        private static StartupInfo _StartupInfo = new StartupInfo();
        private static ServiceHost _serviceMcbHost;

        static void Main(string[] args)
        {
            if (args != null && args.Length > 0)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);
                DDMConfig.valvarioDDM info = new DDMConfig.valvarioDDM(doc.SelectSingleNode(BaseConfig.GetXmlRootName), null, BaseConfig.GetXmlRootName);
                foreach (DDMConfig.directory d in info.localHost.directorys.Items)
                {
                    // The match ignores case, and the break at 495 means only the first matching
                    // directory is used.
                    if (d.name.ToLower().Equals(args[0].ToLower()))
                    {
                        _StartupInfo.AddressServiceDir = d.name;
                        _StartupInfo.BindingAddress = info.localHost.bindAddress;
                        // A blank or "\\" dataDir falls back to a subfolder of the start-up
                        // directory. For a directory named d1 that is BaseDir + "d1\\".
                        if (d.valvarioRTDBS.dataDir.Trim() != string.Empty && d.valvarioRTDBS.dataDir != "\\")
                            BaseConfig.BaseDir = d.valvarioRTDBS.dataDir;
                        else
                            BaseConfig.BaseDir = BaseConfig.BaseDir + d.name + "\\";
                        BaseConfig.HttpPort = info.localHost.HttpPort;
                        BaseConfig.TcpPort = info.localHost.TcpPort;
                        BaseConfig.RunInfo = d.valvarioRTDBS;
                        BaseConfig.DDMServerInfo = BaseConfig.GetDDMServerInfo(doc);
                        BaseConfig.ServiceDirName = d.name;
                        BaseConfig.ServiceName = info.localHost.serviceName;
                        // Run comes after every BaseConfig field is set, because Service.Start
                        // casts BaseConfig.RunInfo.
                        Run(info);
                        _StartupInfo.StartregByDirectoryName = true;
                        break;
                    }
                }
                if (!_StartupInfo.StartregByDirectoryName)
                    Console.WriteLine("Valvario.DDM.Xml files  Not is' directoryName: " + args[0]);
            }
            // The loop runs even when no directory matched, so the console still answers commands
            // such as info.
            while (true)
            {
                Console.Write(">");
                string command = Console.ReadLine();
                // ReadLine returns null once standard input is closed.
                if (command == null || command.ToLower() == "exit")
                    break;
                if (command.ToLower() == "info")
                {
                    Console.WriteLine("BaseDir:" + BaseConfig.BaseDir);
                    Console.WriteLine("ServiceDirName:" + BaseConfig.ServiceDirName);
                    Console.WriteLine("RunInfo:" + (BaseConfig.RunInfo == null ? "" : BaseConfig.RunInfo.Xml));
                }
                else
                    Console.WriteLine("error dictate");
            }
            // If nothing was started, Stop finds no host, and Service.Stop finds no timer and no
            // buffered rows.
            Stop();
        }

        static void Run(DDMConfig.valvarioDDM info)
        {
            Service.Start((DDMConfig.valvarioRTDBS)BaseConfig.RunInfo, info);
            // The host opens only after Service.Start has loaded the points, so callers never see
            // an empty point table.
            _serviceMcbHost = _StartupInfo.OpenHost(typeof(Service), typeof(IRealTimeContract), "RealService/" + _StartupInfo.AddressServiceDir);
            Console.WriteLine("Valvario.MCB {0}.{1} listens on http {2}, tcp {3}", BaseConfig.ServiceName, BaseConfig.ServiceDirName, _StartupInfo.BindingHttpPort, _StartupInfo.BindingTcpPort);
        }

        static void Stop()
        {
            if (_serviceMcbHost != null)
                _serviceMcbHost.Close();
            Service.Stop();
        }
    }
}
