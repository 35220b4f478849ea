using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Xml;
using Valvario.Client;
using Valvario.Client.CalcService;
using Valvario.Common;
using Valvario.DataContract.FileData;
using Xunit;

namespace Valvario.Tests
{
    /// <summary>
    /// The calculation engine of S1.D1 (Valvario.Algorithm) as the DDM starts it beside D1's PCM and MCB,
    /// driven as 002's CalcConfig/editCalc drive it: the calc proxy from NetClient.GetCalcClient, values
    /// through NetClient (ports 26000-26999).
    /// </summary>
    public class AlgorithmTests : IClassFixture<AlgorithmTests.Host>, IDisposable
    {
        public sealed class Host : IDisposable
        {
            public readonly ValvarioSystem System = new ValvarioSystem(26000, doc =>
            {
                foreach (XmlAttribute activation in doc.SelectNodes("//directory/*/@activation|//synchro/@activation"))
                    if (activation.Value == "auto")
                        activation.Value = "handiwork";
                foreach (string kind in new[] { "valvario.PCFG", "valvario.RTDBS", "valvario.Algorithm" })
                    ((XmlElement)doc.SelectSingleNode("//directory[@name='D1']/" + kind)).SetAttribute("activation", "auto");
            });

            public void Dispose()
            {
                System.Dispose();
            }
        }

        readonly NetClient client;

        public AlgorithmTests(Host host)
        {
            client = host.System.Client();
            for (DateTime end = DateTime.Now.AddSeconds(60); ; Thread.Sleep(500))
            {
                try
                {
                    client.Contains("S1.D1.none");
                    Calc.Contains("none", "C#", 1);
                    return;
                }
                catch (Exception) when (DateTime.Now < end)
                {
                }
            }
        }

        public void Dispose()
        {
            client.Close();
        }

        AigorithmContractClient Calc
        {
            get { return client.GetCalcClient("S1", "D1"); }
        }

        /// <summary>A C# rule writing a + b to S1.D1.output every second, with inputs a and b set.</summary>
        CalcElement Sum(string name, string output, string a, string b, double valueA, double valueB)
        {
            foreach (string point in new[] { a, b })
                client.AddNewPoint("S1.D1." + point, point, "");
            client.SetRealData("S1.D1." + a, valueA);
            client.SetRealData("S1.D1." + b, valueB);
            return new CalcElement
            {
                CalcPointName = name,
                Language = "C#",
                TargetServiceDir = "S1.D1",
                Interval = 1,
                Algorithm = "public double GetAlgorithmValue() { return BaseCalc.GetPointValue(\"S1.D1." + a + "\") + BaseCalc.GetPointValue(\"S1.D1." + b + "\"); }",
                PointInfo = new List<PcmData> { new PcmData { PointName = output } },
                Assemblys = new List<string>()
            };
        }

        /// <summary>AddAigorithm as editCalc sends it, then its restart of the interval (Window_Closing).</summary>
        string Add(CalcElement element)
        {
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, element);
            stream.Position = 0;
            string error = Calc.AddAigorithm(stream);
            Calc.StopAlgorithm(element.Interval, element.Language);
            Calc.StartAlgorithm(element.Interval, element.Language);
            return error;
        }

        void WaitForValue(string point, double value)
        {
            for (DateTime end = DateTime.Now.AddSeconds(20); ; Thread.Sleep(250))
            {
                McbData data = client.GetPointValue(point);
                if (data != null && data.PointValue == value)
                    return;
                Assert.True(DateTime.Now < end, point + " = " + (data == null ? "none" : data.PointValue.ToString()) + ", not " + value);
            }
        }

        [Fact]
        public void RuleWritesItsValueIntoTheMcbAndFollowsItsInputs()
        {
            Assert.Equal("", Add(Sum("sum1", "sum1", "a1", "b1", 2, 3)));
            WaitForValue("S1.D1.sum1", 5);

            client.SetRealData("S1.D1.a1", 10);
            WaitForValue("S1.D1.sum1", 13);
        }

        [Fact]
        public void RuleThatDoesNotCompileIsRefusedWithTheCompilerError()
        {
            CalcElement element = Sum("bad2", "bad2", "a2", "b2", 1, 1);
            element.Algorithm = "public double GetAlgorithmValue() { return missingValue; }";

            Assert.Contains("missingValue", Add(element));
            Assert.False(Calc.Contains("bad2", "C#", 1));
        }

        [Fact]
        public void DeletedRuleIsGoneAndItsPointNoLongerChanges()
        {
            Assert.Equal("", Add(Sum("sum3", "sum3", "a3", "b3", 1, 2)));
            WaitForValue("S1.D1.sum3", 3);

            Assert.True(Calc.DeleteAigorithm(1, "C#", "sum3"));
            Calc.Stop();
            Calc.Start();
            client.SetRealData("S1.D1.a3", 100);
            Thread.Sleep(4000);

            Assert.Equal(3, client.GetPointValue("S1.D1.sum3").PointValue);
            List<CalcElement> all = (List<CalcElement>)new BinaryFormatter().Deserialize(BaseConfig.ReadNetStreamToMemory(Calc.GetAllAigorithm(), false));
            Assert.DoesNotContain(all, element => element.CalcPointName == "sum3");
        }
    }
}
