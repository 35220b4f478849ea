using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Xml;

namespace Valvario.Common
{
    public partial class StartupInfo
    {
        /// <summary>
        /// Set when the process was started for a directory named in the DDM config.
        /// </summary>
        public bool StartregByDirectoryName = false;

        /// <summary>
        /// Opens service (a type, or a singleton instance) at the two addresses clients dial, net.tcp://BindingAddress:TcpPort/path
        /// and http://BindingAddress:HttpPort/path, listening on the ports that VALVARIO_LISTEN maps
        /// for path ("path=httpPort/tcpPort ..."), else on those same ports. The listen ports are kept
        /// in BindingHttpPort/BindingTcpPort. transactionFlow as the client's binding has it (the
        /// main DDM's HTTP endpoint).
        /// </summary>
        public ServiceHost OpenHost(object service, Type contractType, string path, bool transactionFlow = false)
        {
            BindingHttpPort = BaseConfig.HttpPort;
            BindingTcpPort = BaseConfig.TcpPort;
            foreach (string map in (Environment.GetEnvironmentVariable("VALVARIO_LISTEN") ?? "").Split(new char[] { ' ', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] ports = map.Substring(map.IndexOf('=') + 1).Split('/');
                if (map.StartsWith(path + "=", StringComparison.OrdinalIgnoreCase) && ports.Length == 2)
                {
                    BindingHttpPort = ports[0];
                    BindingTcpPort = ports[1];
                }
            }
            NetTcpBinding tcp = new NetTcpBinding(SecurityMode.None);
            tcp.TransferMode = TransferMode.Streamed;
            tcp.MaxReceivedMessageSize = tcp.MaxBufferPoolSize = 2073741824;
            tcp.MaxBufferSize = 2073741824;
            tcp.ReaderQuotas.MaxArrayLength = tcp.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            WSHttpBinding http = new WSHttpBinding(SecurityMode.None);
            http.TransactionFlow = transactionFlow;
            http.MaxReceivedMessageSize = http.MaxBufferPoolSize = 2073741824;
            http.ReaderQuotas.MaxArrayLength = http.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            ServiceHost host = service is Type ? new ServiceHost((Type)service) : new ServiceHost(service);
            host.AddServiceEndpoint(contractType, tcp, new Uri(string.Format("net.tcp://{0}:{1}/{2}", BindingAddress, BaseConfig.TcpPort, path)), new Uri(string.Format("net.tcp://{0}:{1}/{2}", BindingAddress, BindingTcpPort, path)));
            host.AddServiceEndpoint(contractType, http, new Uri(string.Format("http://{0}:{1}/{2}", BindingAddress, BaseConfig.HttpPort, path)), new Uri(string.Format("http://{0}:{1}/{2}", BindingAddress, BindingHttpPort, path)));
            host.Open();
            return host;
        }
    }

    /// <summary>
    /// Time as int seconds since 1970-01-01 UTC, the one epoch of GetSystemTime and GetUtcTime.
    /// </summary>
    public static class TimeExtension
    {
        internal static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static int GetUtcTime(this DateTime time)
        {
            return (int)(time.ToUniversalTime() - Epoch).TotalSeconds;
        }
    }

    public partial class BaseConfig
    {
        private static void InitStatic()
        {
            ServieDirRule = @"^\w+$";
            PointNameRule = @"^[\w\-]+$";
            CheckPointNameFormat = @"^[\w\-]{1," + PointNameLength + "}$";
            serregex = new Regex(ServieDirRule);
            pointregex = new Regex(PointNameRule);
            regex = new Regex(CheckPointNameFormat);
            GetAssemblyGuid = new List<string>();
        }

        /// <summary>
        /// "Service.Dir" split into its parts; null when it is not two valid names.
        /// </summary>
        public static ServiceDirRule GetServieDirRule(string serviceDir)
        {
            string[] parts = (serviceDir ?? "").Split('.');
            if (parts.Length != 2 || !IsServieDirName(parts[0]) || !IsServieDirName(parts[1])) return null;
            return new ServiceDirRule(parts[0], parts[1]);
        }

        /// <summary>
        /// "Service.Dir.Point" split into its parts; null when it is not a valid point's full name.
        /// </summary>
        public static PointRule GetPointRule(string fullName)
        {
            string[] parts = (fullName ?? "").Split('.');
            if (parts.Length != 3 || !IsServieDirName(parts[0]) || !IsServieDirName(parts[1]) || !IsPointName(parts[2])) return null;
            return new PointRule(parts[0], parts[1], parts[2]);
        }

        /// <summary>
        /// True when pointName is NOT a valid point name (empty, too long or other characters).
        /// </summary>
        public static bool CheckPointName(string pointName)
        {
            return pointName == null || !IsReInputPointName(pointName);
        }

        /// <summary>
        /// True when name is a valid service or directory name.
        /// </summary>
        public static bool CheckServiceName(string name)
        {
            return name != null && IsServieDirName(name);
        }

        /// <summary>
        /// Copies a (network) stream into a MemoryStream positioned at 0; isClose closes the source.
        /// </summary>
        public static Stream ReadNetStreamToMemory(Stream stream, bool isClose)
        {
            MemoryStream memory = new MemoryStream();
            stream.CopyTo(memory);
            if (isClose) stream.Close();
            memory.Position = 0;
            return memory;
        }

        /// <summary>
        /// Local time of an int seconds value (see TimeExtension.GetUtcTime).
        /// </summary>
        public static DateTime GetSystemTime(int utcTime)
        {
            return TimeExtension.Epoch.AddSeconds(utcTime).ToLocalTime();
        }

        /// <summary>
        /// The localHost attributes of a DDM config (serviceName, bindAddress, HttpPort, TcpPort).
        /// </summary>
        public static Hashtable GetDDMServerInfo(XmlDocument doc)
        {
            Hashtable info = new Hashtable();
            XmlNode local = doc.SelectSingleNode(GetXmlRootName + "/localHost");
            if (local != null)
                foreach (XmlAttribute attribute in local.Attributes) info[attribute.Name] = attribute.Value;
            return info;
        }
    }
}

namespace Valvario.Common.Error
{
    public partial class LogEvents
    {
        /// <summary>
        /// Writes an entry to the "Valvario Service Log" event log with ServiceName as source; where
        /// the event log cannot be written, the message goes to the console.
        /// </summary>
        public static void writeSysLog(string ServiceName, string Message, EventLogEntryType type, int EventId)
        {
            try
            {
                if (!EventLog.SourceExists(ServiceName))
                    EventLog.CreateEventSource(ServiceName, log_event);
                EventLog.WriteEntry(ServiceName, Message, type, EventId);
            }
            catch (Exception)
            {
                Console.WriteLine("{0} {1}: {2}", type, ServiceName, Message);
            }
        }

        public static void ClearLog()
        {
            if (EventLog.Exists(log_event))
                new EventLog(log_event).Clear();
        }
    }
}
