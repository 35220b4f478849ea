using System;
using System.Linq;
using System.Threading;
using System.Xml;
using Valvario.Client;
using Valvario.Common;
using Valvario.DataContract.FileData;
using Xunit;

namespace Valvario.Tests
{
    /// <summary>
    /// The MCB of S1.D1 as the DDM starts it (after D1's PCM), driven through NetClient over HTTP
    /// (ports 23000-23999). Every other component is handiwork.
    /// </summary>
    public class MCBTests : IClassFixture<MCBTests.Host>, IDisposable
    {
        public sealed class Host : IDisposable
        {
            public readonly ValvarioSystem System = new ValvarioSystem(23000, doc =>
            {
                foreach (XmlAttribute activation in doc.SelectNodes("//directory/*/@activation|//synchro/@activation"))
                    if (activation.Value == "auto")
                        activation.Value = "handiwork";
                foreach (string kind in new[] { "valvario.PCFG", "valvario.RTDBS" })
                    ((XmlElement)doc.SelectSingleNode("//directory[@name='D1']/" + kind)).SetAttribute("activation", "auto");
            });

            /// <summary>
            /// Every test starts only once the MCB answers.
            /// </summary>
            public Host()
            {
                NetClient client = System.Client();
                WaitForMcb(client);
                client.Close();
            }

            public void Dispose()
            {
                System.Dispose();
            }
        }

        readonly NetClient client;

        public MCBTests(Host host)
        {
            client = host.System.Client();
        }

        public void Dispose()
        {
            client.Close();
        }

        /// <summary>
        /// Asking about a nonexistent point only checks that the MCB responds. Failures are retried
        /// for 60 s, then thrown.
        /// </summary>
        static void WaitForMcb(NetClient client)
        {
            for (DateTime end = DateTime.Now.AddSeconds(60); ; Thread.Sleep(500))
            {
                try
                {
                    client.Contains("S1.D1.none");
                    return;
                }
                catch (Exception) when (DateTime.Now < end)
                {
                }
            }
        }

        void Add(params string[] names)
        {
            foreach (string name in names)
                Assert.True(client.AddNewPoint(name, "d " + name, "u"));
        }

        [Fact]
        public void SetRealDataGivesValueAndStateFromLimits()
        {
            // Alarms at 10 / 8 / 1, allowed range −100..100, 2 decimals.
            PcmData point = new PcmData { PointName = "S1.D1.Lim", HighAlarm = 10, BosomAlarm = 8, LowAlarm = 1, AllowMaxValue = 100, AllowMinValue = -100, Precision = 2 };
            Assert.True(client.AddNewPoint(point));
            // A second add with the same name is refused.
            Assert.False(client.AddNewPoint(point));

            Assert.True(client.SetRealData("S1.D1.Lim", 12.3456));
            McbData value = client.GetPointValue("S1.D1.Lim");
            // 12.3456 is rounded to 2 decimals, giving 12.35, which is above HighAlarm 10.
            Assert.Equal(12.35, value.PointValue);
            Assert.Equal(PointValueState.HighAlarm, value.State);

            client.SetRealData("S1.D1.Lim", 0.5);
            // 0.5 is below LowAlarm 1. 5 lies between the alarms. 101 is beyond AllowMaxValue 100.
            Assert.Equal(PointValueState.LowAlarm, client.GetPointValue("S1.D1.Lim").State);
            client.SetRealData("S1.D1.Lim", 5);
            Assert.Equal(PointValueState.OK, client.GetPointValue("S1.D1.Lim").State);
            client.SetRealData("S1.D1.Lim", 101);
            Assert.Equal(PointValueState.Exceed, client.GetPointValue("S1.D1.Lim").State);
        }

        [Fact]
        public void SetRealDataCollectLeavesTheUnknownNameOut()
        {
            Add("S1.D1.Col1", "S1.D1.Col2");
            int time = DateTime.Now.GetUtcTime();
            // The unknown name is skipped without failing the rest, and no point is created for
            // it.
            client.SetRealDataCollect(new[]
            {
                new McbData { PointName = "S1.D1.Col1", PointTime = time, PointValue = 1.5 },
                new McbData { PointName = "S1.D1.ColX", PointTime = time, PointValue = 2.5 },
                new McbData { PointName = "S1.D1.Col2", PointTime = time, PointValue = 3.5 },
            });

            McbData[] values = client.GetPointValueCollect(new[] { "S1.D1.Col1", "S1.D1.ColX", "S1.D1.Col2" });
            // Values come back in no fixed order, and the unknown name yields nothing.
            Assert.Equal(new[] { "S1.D1.Col1:1.5", "S1.D1.Col2:3.5" }, values.Select(v => v.PointName + ":" + v.PointValue).OrderBy(v => v));
            Assert.All(values, v => Assert.Equal(time, v.PointTime));
            Assert.False(client.Contains("S1.D1.ColX"));
        }

        [Fact]
        public void FindPointNameAndRegexFindTheirPoints()
        {
            Add("S1.D1.Fa1", "S1.D1.Fa2", "S1.D1.Fb1");
            Assert.Equal(new[] { "S1.D1.Fa1", "S1.D1.Fa2" }, client.FindPointName("S1", "D1", ".Fa").Select(p => p.PointName).OrderBy(n => n));
            // The pattern is anchored at the end, so only names ending in Fa1 or Fb1 match.
            Assert.Equal(new[] { "S1.D1.Fa1", "S1.D1.Fb1" }, client.FindPointNameRegex("S1", "D1", @"\.F[ab]1$").Select(p => p.PointName).OrderBy(n => n));
        }

        [Fact]
        public void GetServiceDirPointReturnsEveryPoint()
        {
            Add("S1.D1.All1", "S1.D1.All2");
            client.SetRealData("S1.D1.All2", 7);
            McbData[] points = client.GetServiceDirPoint("S1", "D1");
            // The fixture is shared, so other tests' points are included. Hence the count is
            // compared with GetPointCount, not 2.
            Assert.Equal(client.GetMcbClient("S1.D1").GetPointCount(), points.Length);
            Assert.Equal(7, points.Single(p => p.PointName == "S1.D1.All2").PointValue);
            Assert.Equal("d S1.D1.All1", points.Single(p => p.PointName == "S1.D1.All1").PointDescribe);
        }

        [Fact]
        public void DeletedPointIsGoneAfterRestart()
        {
            Add("S1.D1.Del1", "S1.D1.Keep1");
            Assert.True(client.DeletePoint("S1.D1.Del1"));
            // Deleting the same point again returns false.
            Assert.False(client.DeletePoint("S1.D1.Del1"));

            client.StopServiceGroupWare("S1", "D1.MCB");
            client.RunServiceGroupWare("S1", "D1.MCB");
            // Queries must wait until the restarted MCB answers.
            WaitForMcb(client);

            // The deletion was persisted, and the kept point still has its description.
            Assert.False(client.Contains("S1.D1.Del1"));
            Assert.Equal("d S1.D1.Keep1", client.GetPointInfo("S1.D1.Keep1").PointDescribe);
        }
    }
}
