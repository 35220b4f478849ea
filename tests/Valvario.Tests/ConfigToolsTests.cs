using System;
using System.IO;
using System.Xml;
using Xunit;

namespace Valvario.Tests
{
    public class ConfigToolsTests : IDisposable
    {
        /// <summary>
        /// Run sets this and Dispose deletes it, so every test must call Run exactly once. A second
        /// call would leave the first directory behind.
        /// </summary>
        string dir;
        /// <summary>
        /// The smallest DDM the tool rewrites: one directory D0 whose RTDBS depends on S0/D0 over
        /// both transports.
        /// </summary>
        const string Ddm = "<valvario.DDM><localHost serviceName=\"S0\" bindAddress=\"0.0.0.0\" HttpPort=\"1\" TcpPort=\"2\">"
            + "<security><userName>u</userName><PassWord>p</PassWord></security><directorys><directory name=\"D0\"><valvario.RTDBS>"
            + "<dependPCFG NetType=\"NetHttp\" Port=\"1\"><serviceName>S0</serviceName><directoryName>D0</directoryName></dependPCFG>"
            + "<dependDHIS NetType=\"NetTcp\" Port=\"2\"><serviceName>S0</serviceName><directoryName>D0</directoryName></dependDHIS>"
            + "</valvario.RTDBS></directory></directorys></localHost></valvario.DDM>";
        const string Client = "<configuration><Valvario.Client><ServiceNode UserName=\"u\" PassWord=\"p\" Port=\"2\" /></Valvario.Client></configuration>";

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        string Run(params string[] args)
        {
            // Each run gets a new directory, so no rewritten config carries over into another
            // test.
            dir = Path.Combine(Path.GetTempPath(), "cfgtools" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Config"));
            File.WriteAllText(Path.Combine(dir, "Config", "Valvario.DDM.config"), Ddm);
            File.WriteAllText(Path.Combine(dir, "Valvario.Alarm.exe.config"), Client);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigTools.exe");
            // The tool runs in its own AppDomain whose base is this directory, with the trailing
            // separator, so it finds Config\ and the client config here. Unloading in finally
            // happens even when the tool throws.
            AppDomain domain = AppDomain.CreateDomain("ConfigTools", null, new AppDomainSetup { ApplicationBase = dir + Path.DirectorySeparatorChar });
            try { domain.ExecuteAssembly(exe, args); }
            finally { AppDomain.Unload(domain); }
            return dir;
        }

        [Fact]
        public void WritesPortsUserAndGroupIntoServerAndClientConfigs()
        {
            // Argument order: service, directory name, user, password, HTTP port, TCP port, bind
            // address.
            string dir = Run("S1", "G1", "admin", "secret", "7788", "7789", "127.0.0.1");
            var xml = new XmlDocument();
            xml.Load(Path.Combine(dir, "Config", "Valvario.DDM.config"));
            XmlNode host = xml.SelectSingleNode("valvario.DDM/localHost");
            Assert.Equal("S1", host.Attributes["serviceName"].Value);
            Assert.Equal("7788", host.Attributes["HttpPort"].Value);
            Assert.Equal("7789", host.Attributes["TcpPort"].Value);
            Assert.Equal("127.0.0.1", host.Attributes["bindAddress"].Value);
            Assert.Equal("admin", host.SelectSingleNode("security/userName").InnerText);
            // The password goes into the server config as its hex form, but into the client config
            // as typed (see the PassWord attribute below).
            Assert.Equal("5E-BE-22-94-EC-D0-E0-F0-8E-AB-76-90-D2-A6-EE-69", host.SelectSingleNode("security/PassWord").InnerText);
            XmlNode dirNode = host.SelectSingleNode("directorys/directory");
            Assert.Equal("G1", dirNode.Attributes["name"].Value);
            // PCFG is reached through the HTTP port and DHIS through the TCP port. The client
            // likewise gets the TCP port.
            Assert.Equal("7788", dirNode.SelectSingleNode("valvario.RTDBS/dependPCFG").Attributes["Port"].Value);
            Assert.Equal("7789", dirNode.SelectSingleNode("valvario.RTDBS/dependDHIS").Attributes["Port"].Value);
            Assert.Equal("G1", dirNode.SelectSingleNode("valvario.RTDBS/dependDHIS/directoryName").InnerText);

            xml.Load(Path.Combine(dir, "Valvario.Alarm.exe.config"));
            XmlNode node = xml.SelectSingleNode("configuration/Valvario.Client/ServiceNode");
            Assert.Equal("admin", node.Attributes["UserName"].Value);
            Assert.Equal("secret", node.Attributes["PassWord"].Value);
            Assert.Equal("7789", node.Attributes["Port"].Value);
        }

        [Fact]
        public void WrongArgumentCountChangesNothing()
        {
            // Three arguments instead of seven must leave both files unchanged, byte for byte.
            string dir = Run("S1", "G1", "admin");
            Assert.Equal(Ddm, File.ReadAllText(Path.Combine(dir, "Config", "Valvario.DDM.config")));
            Assert.Equal(Client, File.ReadAllText(Path.Combine(dir, "Valvario.Alarm.exe.config")));
        }
    }
}
