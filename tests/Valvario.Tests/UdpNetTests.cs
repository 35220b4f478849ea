using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using Valvario.Common;
using Valvario.DataContract.FileData;
using Xunit;

namespace Valvario.Tests
{
    /// <summary>
    /// Valvario.UdpNet.exe D1 {port}, started by the DDM of the Syn host, fed datagrams of McbData
    /// network records as the Syn UDP item sends them.
    /// </summary>
    [Collection("Syn")]
    public class UdpNetTests
    {
        readonly SynHost host;

        public UdpNetTests(SynHost host)
        {
            this.host = host;
        }

        /// <summary>Sends one datagram of the values (time now); again on each poll, as UdpNet may still be starting.</summary>
        void Send(params McbData[] values)
        {
            MemoryStream datagram = new MemoryStream();
            McbData.WriteNetWorkAll(datagram, values);
            // A fresh socket for each datagram.
            using (UdpClient client = new UdpClient())
                client.Send(datagram.ToArray(), (int)datagram.Length, "127.0.0.1", host.UdpPort);
        }

        static McbData Value(string name, double value)
        {
            return new McbData() { PointName = name, PointTime = DateTime.Now.GetUtcTime(), PointValue = value };
        }

        bool Stored(string name, double value)
        {
            McbData data = host.Client.GetPointValue(name);
            // Null when MCB has no such point.
            return data != null && data.PointValue == value;
        }

        [Fact]
        public void DatagramOfTwoValuesShowsBothInMcb()
        {
            Assert.True(SynHost.Wait(() =>
            {
                // Sent inside the wait so that a datagram lost while UdpNet is still binding is
                // sent again on the next poll.
                Send(Value("S1.D1.U1", 11), Value("S1.D1.U2", 12));
                return Stored("S1.D1.U1", 11) && Stored("S1.D1.U2", 12);
            }));
        }

        [Fact]
        public void PointMcbLacksLeavesOthersStored()
        {
            Assert.True(SynHost.Wait(() =>
            {
                // The unknown name comes first, which shows it does not stop the values after it
                // from being stored.
                Send(Value("S1.D1.NOPE", 1), Value("S1.D1.U1", 21), Value("S1.D1.U2", 22));
                return Stored("S1.D1.U1", 21) && Stored("S1.D1.U2", 22);
            }));
            Assert.False(host.Client.Contains("S1.D1.NOPE"));
        }

        [Fact]
        public void WrongArgumentCountStartsNothing()
        {
            // Uses port + 1 so that even a started process could not clash with the running
            // UdpNet. The third argument makes the count wrong, and the test passes only if the
            // process exits within 20 s.
            ProcessStartInfo start = new ProcessStartInfo("mono", "Valvario.UdpNet.exe D1 " + (host.UdpPort + 1) + " extra");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.WorkingDirectory = host.System.Folder;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process udpNet = Process.Start(start))
                Assert.True(udpNet.WaitForExit(20000));
        }
    }
}
