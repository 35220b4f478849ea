using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Xml;
using Valvario.Client;
using Valvario.Client.AlarmService;
using Valvario.Common;
using Valvario.DataContract.FileData;
using Xunit;

namespace Valvario.Tests
{
    /// <summary>
    /// One host for the alarm tests (ports 25000-25999): D1's PCM and MCB (points S1.D1.High,
    /// S1.D1.Low, S1.D1.Over), D1's Alarm started through the DDM; everything else handiwork.
    /// </summary>
    public sealed class AlarmHost : IDisposable
    {
        public readonly ValvarioSystem System;
        public readonly NetClient Client;
        public readonly AlarmContractClient Alarm;

        public AlarmHost()
        {
            System = new ValvarioSystem(25000, doc =>
            {
                foreach (XmlAttribute activation in doc.SelectNodes("//directory/*/@activation|//synchro/@activation"))
                    activation.Value = "handiwork";
                foreach (XmlElement part in doc.SelectNodes("//directory[@name='D1']/valvario.PCFG|//directory[@name='D1']/valvario.RTDBS"))
                    part.SetAttribute("activation", "auto");
            });
            try
            {
                Client = System.Client();
                foreach (string name in new[] { "S1.D1.High", "S1.D1.Low", "S1.D1.Over" })
                    Client.AddNewPoint(name, name, "m");
                Client.RunServiceGroupWare("S1", "D1.Alarm");
                Assert.True(Wait(() =>
                {
                    try
                    {
                        Client.GetAlarmClient("S1", "D1").Contains("none", 1);
                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }), "Alarm service did not answer");
                Alarm = Client.GetAlarmClient("S1", "D1");
            }
            catch (Exception)
            {
                System.Dispose();
                throw;
            }
        }

        /// <summary>True as soon as condition holds, false after 30 s.</summary>
        public static bool Wait(Func<bool> condition)
        {
            for (DateTime end = DateTime.Now.AddSeconds(30); DateTime.Now < end; Thread.Sleep(300))
                if (condition())
                    return true;
            return false;
        }

        public void Dispose()
        {
            Client.Close();
            System.Dispose();
        }
    }

    public class AlarmTests : IClassFixture<AlarmHost>
    {
        readonly AlarmHost host;

        public AlarmTests(AlarmHost host)
        {
            this.host = host;
        }

        /// <summary>
        /// A 1 s rule on one point: alarm while its last two samples are at or above 80 (area method,
        /// band 20..80, pattern at 100).
        /// </summary>
        static AlarmElementCollections Rule(string code, string point, int overdue)
        {
            AlarmElementCollections alarm = new AlarmElementCollections { AlarmCode = code, AppCode = "App" + code, Describe = code, Step = 1, Overdue = overdue };
            alarm.Add(new AlarmElement { PointName = point, Step = 1, Space = 2, CompareData = new double[] { 100, 100 }, TopValue = 80, BottomValue = 20, MaxValue = 1000, MinValue = -1000, CheckMethod = ArarmCheckMethod.area });
            return alarm;
        }

        /// <summary>
        /// AddAlarm as 002's editor sends it: the rule BinaryFormatter-serialized into a stream.
        /// </summary>
        string Add(AlarmElementCollections alarm)
        {
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, alarm);
            stream.Position = 0;
            return host.Alarm.AddAlarm(stream);
        }

        List<AlarmElementCollections> AllAlarms()
        {
            Stream stream = BaseConfig.ReadNetStreamToMemory(host.Alarm.GetAllAlarm(), false);
            return (List<AlarmElementCollections>)new BinaryFormatter().Deserialize(stream);
        }

        [Fact]
        public void AddedAlarmIsListedAndDeleted()
        {
            Assert.Equal("", Add(Rule("Listed", "S1.D1.Low", 30)));
            Assert.NotEqual("", Add(Rule("Listed", "S1.D1.Low", 30)));
            Assert.Contains(AllAlarms(), alarm => alarm.AlarmCode == "Listed" && alarm[0].PointName == "S1.D1.Low");
            Assert.True(host.Alarm.DeleteAlarm(1, "Listed"));
            Assert.DoesNotContain(AllAlarms(), alarm => alarm.AlarmCode == "Listed");
            Assert.False(host.Alarm.DeleteAlarm(1, "Listed"));
        }

        [Fact]
        public void PointInBandRaisesAlarmMessage()
        {
            host.Client.SetRealData("S1.D1.High", 90);
            Assert.Equal("", Add(Rule("High", "S1.D1.High", 600)));
            Assert.True(AlarmHost.Wait(() => host.Client.GetAlarmMessage("S1.D1", "AppHigh").Length > 0));
            AlarmMessage message = host.Client.GetAlarmMessage("S1.D1", "AppHigh")[0];
            Assert.Equal("High", message.AlarmCode);
            Assert.Equal(new[] { 90d, 90d }, message.AlarmTarge[0].HisData);
            Assert.Contains(host.Client.GetAllAlarmMessage("S1.D1"), m => m.AlarmCode == "High");
        }

        [Fact]
        public void ValueOutsideBandRaisesNone()
        {
            host.Client.SetRealData("S1.D1.Low", 50);
            Assert.Equal("", Add(Rule("Low", "S1.D1.Low", 600)));
            // the rule has been judged on a full window of samples
            Assert.True(AlarmHost.Wait(() => AllAlarms().First(alarm => alarm.AlarmCode == "Low")[0].HisData.Count == 2));
            Thread.Sleep(1500);
            Assert.Empty(host.Client.GetAlarmMessage("S1.D1", "AppLow"));
            Assert.DoesNotContain(host.Client.GetAllAlarmMessage("S1.D1"), m => m.AlarmCode == "Low");
        }

        [Fact]
        public void MessagePastOverdueLeavesTheList()
        {
            host.Client.SetRealData("S1.D1.Over", 95);
            Assert.Equal("", Add(Rule("Over", "S1.D1.Over", 2)));
            Assert.True(AlarmHost.Wait(() => host.Client.GetAlarmMessage("S1.D1", "AppOver").Length > 0));
            // still in the band, but not IsRepeat: no new message once the first is overdue
            Assert.True(AlarmHost.Wait(() => host.Client.GetAlarmMessage("S1.D1", "AppOver").Length == 0));
            Thread.Sleep(2000);
            Assert.Empty(host.Client.GetAlarmMessage("S1.D1", "AppOver"));
        }
    }
}
