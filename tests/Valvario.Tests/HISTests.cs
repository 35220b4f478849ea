using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Valvario.Client;
using Valvario.Client.HisService;
using Valvario.Common;
using Valvario.DataContract.FileData;
using Xunit;

namespace Valvario.Tests
{
    /// <summary>
    /// The HIS of S1.D1 as the DDM starts it (with D1's PCM and MCB, which sends it the rows),
    /// queried through NetClient over HTTP (ports 24000-24999). Every other component is handiwork.
    /// </summary>
    public class HISTests : IClassFixture<HISTests.Host>, IDisposable
    {
        public sealed class Host : IDisposable
        {
            public readonly ValvarioSystem System = new ValvarioSystem(24000, doc =>
            {
                foreach (XmlAttribute activation in doc.SelectNodes("//directory/*/@activation|//synchro/@activation"))
                    if (activation.Value == "auto")
                        activation.Value = "handiwork";
                // Only these three components of D1 start by themselves.
                foreach (string kind in new[] { "valvario.PCFG", "valvario.RTDBS", "valvario.DHIS" })
                    ((XmlElement)doc.SelectSingleNode("//directory[@name='D1']/" + kind)).SetAttribute("activation", "auto");
            });

            public void Dispose()
            {
                System.Dispose();
            }
        }

        readonly NetClient client;
        readonly HistoryContractClient his;
        readonly DateTime t0;

        public HISTests(Host host)
        {
            client = host.System.Client();
            // The HIS client is null until the DDM has started the HIS, so the call is retried.
            his = Until(() => client.GetHisClient("S1", "D1"), h => h != null);
            DateTime now = DateTime.Now.AddHours(-1);
            // t0 is an hour back and cut to whole seconds, so that t0.GetUtcTime() + 10 i equals
            // the stored PointTime.
            t0 = new DateTime(now.Ticks - now.Ticks % TimeSpan.TicksPerSecond, DateTimeKind.Local);
        }

        public void Dispose()
        {
            client.Close();
        }

        /// <summary>Calls read until it succeeds with a result done accepts (60 s at most).</summary>
        static T Until<T>(Func<T> read, Func<T, bool> done)
        {
            // Exceptions are swallowed only before the deadline and thrown afterwards. A result
            // that is still not accepted is returned at the deadline, and the caller's asserts
            // report it.
            for (DateTime end = DateTime.Now.AddSeconds(60); ; Thread.Sleep(500))
            {
                try
                {
                    T result = read();
                    if (done(result) || DateTime.Now > end)
                        return result;
                }
                catch (Exception) when (DateTime.Now < end)
                {
                }
            }
        }

        /// <summary>Writes value(i) at t0 + 10 i s through the MCB and waits until the HIS has stored them.</summary>
        void Write(string point, int count, Func<int, double> value)
        {
            Assert.True(client.AddNewPoint(point, "h", "u"));
            for (int i = 0; i < count; i++)
                Assert.True(client.SetRealData(point, t0.AddSeconds(10 * i), value(i)));
            // The rows reach the HIS through the MCB some time later, so this waits until all
            // count rows are there and the last value matches.
            Until(() => client.GetHisData(point, t0, t0.AddSeconds(10 * (count - 1)), 10), rows => rows != null && rows.Length == count && rows.Last().PointValue == value(count - 1));
        }

        [Fact]
        public void WrittenValuesComeBackRowByRowAndOnePerStep()
        {
            Write("S1.D1.H1", 10, i => 1.5 * i + 0.25);

            // 90 s covers 9 steps of 10 s with both ends included, which gives 10 rows.
            HisRowData[] rows = client.GetHisData("S1.D1.H1", t0, t0.AddSeconds(90));
            Assert.Equal(Enumerable.Range(0, 10).Select(i => t0.GetUtcTime() + 10 * i), rows.Select(r => r.PointTime));
            Assert.Equal(Enumerable.Range(0, 10).Select(i => 1.5 * i + 0.25), rows.Select(r => r.PointValue));

            // Steps of 20 s from t0+5 give 5, 25, …, 85. Each step takes the last row at or before
            // it: 5→row 0 (0.25), 25→row 2 (3.25), …, 85→row 8 (12.25).
            HisRowData[] steps = client.GetHisData("S1.D1.H1", t0.AddSeconds(5), t0.AddSeconds(85), 20);
            Assert.Equal(new[] { 5, 25, 45, 65, 85 }.Select(s => t0.GetUtcTime() + s), steps.Select(r => r.PointTime));
            Assert.Equal(new[] { 0.25, 3.25, 6.25, 9.25, 12.25 }, steps.Select(r => r.PointValue));
        }

        [Fact]
        public void HistoryOutlastsAnHisRestart()
        {
            Write("S1.D1.H2", 3, i => i + 0.5);

            client.StopServiceGroupWare("S1", "D1.HIS");
            // The HIS needs a while to come back, hence the Until below.
            client.RunServiceGroupWare("S1", "D1.HIS");

            HisRowData[] rows = Until(() => client.GetHisData("S1.D1.H2", t0, t0.AddSeconds(20)), r => r != null);
            Assert.Equal(new[] { 0.5, 1.5, 2.5 }, rows.Select(r => r.PointValue));
        }

        [Fact]
        public void UpdateHisDataRewritesAStoredBlock()
        {
            // Values with many decimals are stored unpacked, so 1100 rows fill more than one block.
            his.AddNewRows(Enumerable.Range(0, 1100).Select(i => new HisRowData { PointName = "S1.D1.H3", PointTime = t0.GetUtcTime() + i, PointValue = i + 1 / 3.0 }).ToArray());
            // Waits until the first block links to a following one, which means NextDataFile > 0.
            HisData first = Until(() => HisData.ReadOnly(BaseConfig.ReadNetStreamToMemory(his.GetHisData("S1.D1.H3", t0, t0), false)), h => h.NextDataFile > 0);
            Stream next = BaseConfig.ReadNetStreamToMemory(his.GetNextHisData(first), false);
            HisData head = HisData.ReadOnly(next);
            HisRowData[] rows = HisRowData.ReadAllNoName(next).ToArray();
            HisRowData edited = rows[5];
            edited.PointValue = -7.25;
            // The edited block has to carry the offset at which it is stored.
            head.Position = first.NextDataOffset;

            // A file number that does not hold the block is refused.
            Assert.False(his.UpdateHisData(first.NextDataFile + 1, head, rows));
            Assert.True(his.UpdateHisData(first.NextDataFile, head, rows));

            HisRowData[] read = Until(() => client.GetHisData("S1.D1.H3", edited.Time, edited.Time), r => r != null && r.Length == 1 && r[0].PointValue == -7.25);
            Assert.Equal(-7.25, read.Single().PointValue);
        }

        [Fact]
        public void PointWithoutHistoryHasNoRows()
        {
            // The raw stream for an unknown point is empty, while NetClient turns this into null,
            // not an empty array.
            Assert.Equal(0, BaseConfig.ReadNetStreamToMemory(his.GetHisData("S1.D1.None", t0.AddDays(-100), t0), false).Length);
            Assert.Null(client.GetHisData("S1.D1.None", t0.AddDays(-100), t0, 60));
        }
    }
}
