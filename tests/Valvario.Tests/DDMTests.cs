using System;
using System.Linq;
using System.Threading;
using System.Xml;
using Valvario.Client;
using Valvario.DataContract.FileData;
using Xunit;

namespace Valvario.Tests
{
    /// <summary>
    /// The DDM started by mono-service (its own OnStart) behind the nginx stand-in, driven through
    /// NetClient over HTTP (ports 21000-21999). Config: one remote host S2; D1's PCM auto, every
    /// other component handiwork, D2's Syn, Alarm and Udp forbidden (as shipped).
    /// </summary>
    public class DDMTests : IClassFixture<DDMTests.Host>
    {
        /// <summary>
        /// One instance serves the whole class. The callback edits the shipped config before the
        /// DDM starts on ports from 21000.
        /// </summary>
        public sealed class Host : IDisposable
        {
            public readonly ValvarioSystem System = new ValvarioSystem(21000, doc =>
            {
                // Every auto component and synchro is turned to handiwork, so only what the test
                // sets to auto starts by itself.
                foreach (XmlAttribute activation in doc.SelectNodes("//directory/*/@activation|//synchro/@activation"))
                    if (activation.Value == "auto")
                        activation.Value = "handiwork";
                ((XmlElement)doc.SelectSingleNode("//directory[@name='D1']/valvario.PCFG")).SetAttribute("activation", "auto");
                XmlNode remote = doc.SelectSingleNode("valvario.DDM/remoteHost");
                // The remote host gives GetServiceNameList a second name. Its ports stay inside
                // this class's port range.
                remote.InnerXml = "<Service serviceName=\"S2\" bindAddress=\"127.0.0.1\"><userName>Valvario</userName><PassWord>Valvario</PassWord><HttpPort>21900</HttpPort><TcpPort>21901</TcpPort></Service>";
            });

            public void Dispose()
            {
                System.Dispose();
            }
        }

        readonly ValvarioSystem system;

        public DDMTests(Host host)
        {
            system = host.System;
        }

        [Fact]
        public void OpenLogsInAndFillsHostTable()
        {
            NetClient client = system.Client();
            // The name list has no fixed order, so it is sorted before comparing.
            Assert.Equal(new[] { "S1", "S2" }, client.GetServiceNameList().OrderBy(name => name));
            Assert.Equal(new[] { "D1", "D2" }, client.GetServiceDirCollect("S1"));
            client.Close();
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            NetClient client = NetClient.CreateNet("127.0.0.1", ValvarioSystem.UserName, "wrong", NetType.Http, false, system.BasePort.ToString());
            // Assert.Throws needs exactly Exception, not a subclass.
            Assert.Throws<Exception>(() => client.Open());
            // The refused client is dropped, so a second Open logs in again and is refused again.
            Assert.Throws<Exception>(() => client.Open());
        }

        [Fact]
        public void UpdateDDMConfigSavesOnlyAConfig()
        {
            NetClient client = system.Client();
            string config = client.GetDDMConfig();
            // The NotEqual below guards that the shipped config contains this attribute. Otherwise
            // the save would prove nothing.
            string changed = config.Replace("maxPointCount=\"50000\"", "maxPointCount=\"40000\"");
            Assert.NotEqual(config, changed);
            Assert.True(client.UpdateDDMConfig(changed));
            Assert.Equal(changed, client.GetDDMConfig());
            // Well-formed XML with the wrong root is refused just like non-XML text, and neither
            // replaces the saved config.
            Assert.False(client.UpdateDDMConfig("<html><body/></html>"));
            Assert.False(client.UpdateDDMConfig("no xml"));
            Assert.Equal(changed, client.GetDDMConfig());
            // The original config is restored because the fixture is shared with the other tests.
            client.UpdateDDMConfig(config);
            client.Close();
        }

        [Fact]
        public void LicenceIsRefused()
        {
            NetClient client = system.Client();
            Assert.False(client.GetSonDDMClient("S1").RegisterLocalHostlicence(new byte[] { 1, 2, 3, 4 }));
            Assert.False(client.IsRegister());
            client.Close();
        }

        [Fact]
        public void AutoComponentRunsAndForbiddenIsNotListed()
        {
            NetClient client = system.Client();
            Assert.True(WaitState(client, "D1.PCM", false));
            // D2.PCM is listed but not running (handiwork). D2.Alarm is forbidden and so has no
            // entry at all.
            Assert.True(client.GetServiceRunInfo("S1")["D2.PCM"].HasExited);
            Assert.False(client.GetServiceRunInfo("S1").ContainsKey("D2.Alarm"));
            client.Close();
        }

        [Fact]
        public void RunServiceStartsAndStopServiceStops()
        {
            NetClient client = system.Client();
            client.RunServiceGroupWare("S1", "D2.PCM");
            Assert.True(WaitState(client, "D2.PCM", false));
            // Staying up for 2 s shows that the component keeps running, not just that it started.
            Thread.Sleep(2000);
            Assert.False(client.GetServiceGroupWareInfo("S1", "D2.PCM").HasExited);
            client.StopServiceGroupWare("S1", "D2.PCM");
            // Checked right away, so StopServiceGroupWare returns only once the component has
            // exited.
            Assert.True(client.GetServiceGroupWareInfo("S1", "D2.PCM").HasExited);
            client.Close();
        }

        /// <summary>
        /// Polls ServiceState until the component's HasExited is as asked (30 s at most).
        /// </summary>
        static bool WaitState(NetClient client, string key, bool hasExited)
        {
            // 60 polls × 500 ms = 30 s. The indexer throws if the key is not listed.
            for (int i = 0; i < 60; i++, Thread.Sleep(500))
                if (client.GetServiceRunInfo("S1")[key].HasExited == hasExited)
                    return true;
            return false;
        }
    }
}
