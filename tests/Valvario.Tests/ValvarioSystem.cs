using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;
using Valvario.Client;

// Each test class starts a whole host (nginx, DDM and its components): one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Valvario.Tests
{
    /// <summary>
    /// One Valvario host as README starts it: a private copy of bin/ with its own
    /// Config/Valvario.DDM.config (HttpPort = basePort, TcpPort = basePort + 1), the port-sharing
    /// stand-in (stubs/portshare-nginx.sh) on basePort, and the DDM under mono-service, which starts
    /// the components its config sets to auto. Each path (DDMService/DDM and Real/History/Alarm/Calc/
    /// PCollService per directory) listens on its own ports from basePort + 10 up (VALVARIO_LISTEN).
    /// </summary>
    public sealed class ValvarioSystem : IDisposable
    {
        public const string UserName = "Valvario";
        public const string PassWord = "Valvario";

        public string Folder { get; private set; }
        public int BasePort { get; private set; }
        /// <summary>The VALVARIO_LISTEN value given to nginx and the DDM (and so its children).</summary>
        public string Listen { get; private set; }

        Process ddm;
        readonly string nginxDir;

        public ValvarioSystem(int basePort, Action<XmlDocument> editConfig = null)
        {
            // A run beside another one on this machine moves its ports by VALVARIO_TEST_PORT_OFFSET.
            basePort += int.Parse(Environment.GetEnvironmentVariable("VALVARIO_TEST_PORT_OFFSET") ?? "0");
            BasePort = basePort;
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Folder = Path.Combine(Path.GetTempPath(), "valvario" + basePort + "-" + Guid.NewGuid().ToString("N"));
            nginxDir = Path.Combine(Folder, "nginx");
            Directory.CreateDirectory(Path.Combine(Folder, "Config"));
            foreach (string file in Directory.GetFiles(bin))
            {
                string name = Path.GetFileName(file);
                if (!name.StartsWith("xunit") && !name.StartsWith("Valvario.Tests") && !name.StartsWith("testhost"))
                    File.Copy(file, Path.Combine(Folder, name));
            }
            // The components' own NetClient (Valvario.Client section of their exe.config) dials this host's port.
            foreach (string file in Directory.GetFiles(Folder, "Valvario.*.exe.config"))
            {
                XmlDocument client = new XmlDocument();
                client.Load(file);
                foreach (XmlElement node in client.SelectNodes("configuration/Valvario.Client/ServiceNode"))
                    node.SetAttribute("Port", basePort.ToString());
                client.Save(file);
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(bin, "Config", "Valvario.DDM.config"));
            XmlElement local = (XmlElement)doc.SelectSingleNode("valvario.DDM/localHost");
            local.SetAttribute("HttpPort", basePort.ToString());
            local.SetAttribute("TcpPort", (basePort + 1).ToString());
            foreach (XmlElement depend in doc.SelectNodes("//dependPCFG|//dependDHIS"))
                depend.SetAttribute("Port", (depend.GetAttribute("NetType") == "NetTcp" ? basePort + 1 : basePort).ToString());
            if (editConfig != null)
                editConfig(doc);
            doc.Save(Path.Combine(Folder, "Config", "Valvario.DDM.config"));

            List<string> paths = new List<string> { "DDMService/DDM" };
            foreach (XmlElement directory in doc.SelectNodes("valvario.DDM/localHost/directorys/directory"))
                foreach (string service in new[] { "RealService", "HistoryService", "AlarmService", "CalcService", "PCollService" })
                    paths.Add(service + "/" + directory.GetAttribute("name"));
            List<string> listen = new List<string>();
            for (int i = 0; i < paths.Count; i++)
                listen.Add(string.Format("{0}={1}/{2}", paths[i], basePort + 10 + 2 * i, basePort + 11 + 2 * i));
            Listen = string.Join(" ", listen);

            try
            {
                Run("sh", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(bin, "..", "stubs", "portshare-nginx.sh"), basePort, nginxDir));
                ProcessStartInfo start = new ProcessStartInfo("sh", string.Format("-c \"exec mono-service --no-daemon -l:ddm.lock -d:'{0}' Valvario.DDM.exe > ddm.log 2>&1 < /dev/null\"", Folder));
                start.UseShellExecute = false;
                start.WorkingDirectory = Folder;
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                start.EnvironmentVariables["VALVARIO_LISTEN"] = Listen;
                ddm = Process.Start(start);
                for (DateTime end = DateTime.Now.AddSeconds(60); ; Thread.Sleep(500))
                {
                    try
                    {
                        Client().Close();
                        break;
                    }
                    catch (Exception) when (DateTime.Now < end && !ddm.HasExited)
                    {
                    }
                }
                // Then until each server component set to auto listens on its port.
                string[,] kinds = { { "valvario.PCFG", "PCollService" }, { "valvario.RTDBS", "RealService" }, { "valvario.DHIS", "HistoryService" }, { "valvario.Algorithm", "CalcService" }, { "valvario.Alarm", "AlarmService" } };
                foreach (XmlElement directory in doc.SelectNodes("valvario.DDM/localHost/directorys/directory"))
                    for (int k = 0; k < kinds.GetLength(0); k++)
                        if (((XmlElement)directory.SelectSingleNode(kinds[k, 0])).GetAttribute("activation") == "auto")
                            WaitListening(basePort + 10 + 2 * paths.IndexOf(kinds[k, 1] + "/" + directory.GetAttribute("name")));
            }
            catch (Exception e)
            {
                string log = File.Exists(Path.Combine(Folder, "ddm.log")) ? File.ReadAllText(Path.Combine(Folder, "ddm.log")) : "";
                Dispose();
                throw new InvalidOperationException("Valvario DDM did not start: " + e.Message + (ddm != null && ddm.HasExited ? " (exit " + ddm.ExitCode + ")" : "") + "\n" + log, e);
            }
        }

        /// <summary>
        /// A NetClient opened (logged in) over HTTP at 127.0.0.1:basePort with the shipped user.
        /// </summary>
        public NetClient Client()
        {
            NetClient client = NetClient.CreateNet("127.0.0.1", UserName, PassWord, NetType.Http, false, BasePort.ToString());
            client.Open();
            return client;
        }

        void WaitListening(int port)
        {
            for (DateTime end = DateTime.Now.AddSeconds(60); ; Thread.Sleep(500))
            {
                try
                {
                    new System.Net.Sockets.TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (System.Net.Sockets.SocketException) when (DateTime.Now < end && !ddm.HasExited)
                {
                }
            }
        }

        void Run(string file, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(file, arguments);
            start.UseShellExecute = false;
            start.EnvironmentVariables["VALVARIO_LISTEN"] = Listen;
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException(file + " " + arguments + " failed: " + process.ExitCode);
            }
        }

        /// <summary>
        /// SIGTERM to the DDM (its OnStop stops the components), then nginx; removes the folder.
        /// </summary>
        public void Dispose()
        {
            if (ddm != null && !ddm.HasExited)
            {
                Run("kill", "-TERM " + ddm.Id);
                if (!ddm.WaitForExit(30000))
                    ddm.Kill();
            }
            string pid = Path.Combine(nginxDir, "nginx.pid");
            if (File.Exists(pid))
                Run("kill", File.ReadAllText(pid).Trim());
            for (int i = 0; i < 20 && File.Exists(pid); i++)
                Thread.Sleep(100);
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
