using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using Valvario.Common;
using Valvario.DataContract.FileData;
using Valvario.DataContract.Service;
using Xunit;

namespace Valvario.Tests
{
    /// <summary>
    /// Valvario.PCM.exe D1 run as the DDM runs it, from a temp copy of bin with its own ports (22000-22999).
    /// </summary>
    public class PCMTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "pcm" + Guid.NewGuid().ToString("N"));
        readonly int port;
        static int nextPort = 22000;

        public PCMTests()
        {
            // Each instance takes a pair of ports, HTTP on port and TCP on port + 1;
            // Interlocked.Add returns the new value, so the first pair is 22002/22003. xUnit
            // builds one instance per test, so parallel tests never share a pair.
            port = Interlocked.Add(ref nextPort, 2);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(dir, "Config"));
            foreach (string f in Directory.GetFiles(bin, "Valvario.*"))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            foreach (string f in Directory.GetFiles(bin, "lib*.so"))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            var xml = new XmlDocument();
            xml.Load(Path.Combine(bin, "Config", "Valvario.DDM.config"));
            var host = (XmlElement)xml.SelectSingleNode("valvario.DDM/localHost");
            host.SetAttribute("bindAddress", "127.0.0.1");
            host.SetAttribute("HttpPort", port.ToString());
            host.SetAttribute("TcpPort", (port + 1).ToString());
            xml.Save(Path.Combine(dir, "Config", "Valvario.DDM.config"));
        }

        public void Dispose()
        {
            // Recursive delete removes the copied binaries and everything the PCM stored for this
            // test.
            Directory.Delete(dir, true);
        }

        Process Start()
        {
            var info = new ProcessStartInfo(Path.Combine(dir, "Valvario.PCM.exe"), "D1")
            {
                UseShellExecute = false, RedirectStandardInput = true, WorkingDirectory = dir
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables.Remove("VALVARIO_LISTEN");
            return Process.Start(info);
        }

        static void Exit(Process pcm)
        {
            pcm.StandardInput.WriteLine("exit");
            Assert.True(pcm.WaitForExit(20000));
        }

        T Client<T>()
        {
            var binding = new WSHttpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max };
            return new ChannelFactory<T>(binding, "http://127.0.0.1:" + port + "/PCollService/D1").CreateChannel();
        }

        static PcmData[] All(Valvario.MCB.PCollService.IPointCollocateContract pcm)
        {
            return PcmData.ReadAll(BaseConfig.ReadNetStreamToMemory(pcm.GetAllPointStream("S1", "D1"), false));
        }

        /// <summary>Waits for the host to answer, then until the one-way calls before have been applied.</summary>
        static PcmData[] AllWhen(Valvario.MCB.PCollService.IPointCollocateContract pcm, int count)
        {
            PcmData[] all = null;
            // At most 200 tries about 100 ms apart. If the count is never reached, the last result
            // is returned so the caller's assertion shows it; the result is null if the host never
            // answered.
            for (int i = 0; i < 200 && (all == null || all.Length != count); i++)
            {
                try { all = All(pcm); } catch (Exception) { Thread.Sleep(100); }
                if (all != null && all.Length != count) Thread.Sleep(100);
            }
            return all;
        }

        static PcmData Point(string name, string describe)
        {
            return new PcmData { PointName = name, PointDescribe = describe, PointUnit = "m", HighAlarm = 9 };
        }

        [Fact]
        public void StreamedPointsComeBackDeletedOneIsGoneAndTheRestOutlastRestart()
        {
            Process pcm = Start();
            try
            {
                var client = Client<Valvario.MCB.PCollService.IPointCollocateContract>();
                // Waits for the host before sending the one-way stream, which would not report a
                // host that is not yet listening.
                AllWhen(client, 0);
                var body = new MemoryStream();
                PcmData.WriteAll(body, new[] { Point("S1.D1.P1", "one"), Point("S1.D1.P2", "two") });
                client.AddPointInfoStream(body);
                PcmData[] all = AllWhen(client, 2);
                Assert.Equal(new[] { "S1.D1.P1", "S1.D1.P2" }, Array.ConvertAll(all, p => p.PointName));
                Assert.Equal("two", all[1].PointDescribe);

                Assert.True(client.DeletePointInfo("S1.D1.P1"));
                // Read without waiting, since DeletePointInfo has already returned its result.
                Assert.Equal("S1.D1.P2", Assert.Single(All(client)).PointName);
            }
            finally { Exit(pcm); }

            // Same directory as the first run, so only what that process stored can come back
            // here.
            pcm = Start();
            try
            {
                PcmData p2 = Assert.Single(AllWhen(Client<Valvario.MCB.PCollService.IPointCollocateContract>(), 1));
                Assert.Equal("S1.D1.P2", p2.PointName);
                Assert.Equal(9, p2.HighAlarm);
            }
            finally { Exit(pcm); }
        }

        [Fact]
        public void AddingAnExistingPointReplacesItOnlyWithNewOrUpdate()
        {
            Process pcm = Start();
            try
            {
                // This client uses a different contract type at the same endpoint; AllWhen needs
                // the MCB contract, so that type is used for waiting.
                var client = Client<IPointCollocateContract>();
                AllWhen(Client<Valvario.MCB.PCollService.IPointCollocateContract>(), 0);
                Assert.True(client.AddPointInfo(Point("S1.D1.P1", "old"), AddOptions.None));
                // Without NewOrUpdate an existing name is refused and the stored point is kept.
                Assert.False(client.AddPointInfo(Point("S1.D1.P1", "new"), AddOptions.None));
                Assert.Equal("old", client.GetPointInfo("S1.D1.P1").PointDescribe);
                Assert.True(client.AddPointInfo(Point("S1.D1.P1", "new"), AddOptions.NewOrUpdate));
                Assert.Equal("new", client.GetPointInfo("S1.D1.P1").PointDescribe);
            }
            finally { Exit(pcm); }
        }
    }
}
