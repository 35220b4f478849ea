using System.IO;
using System.Linq;
using Valvario.Compress;
using Valvario.DataContract.FileData;
using Xunit;

namespace Valvario.Tests
{
    public class DataContractTests
    {
        [Fact]
        public void McbRecordWithoutDescribeOrUnitReadsBack()
        {
            var ms = new MemoryStream();
            McbData.WriteAll(ms, new[] { new McbData { PointName = "S1.D1.P1", PointTime = 1000, PointValue = 2.5, PointState = 3 } });
            McbData d = McbData.ReadAllKeyValue(ms)["S1.D1.P1"];
            Assert.Equal(McbData.Length, ms.Length);
            Assert.Equal(new object[] { 1000, 2.5, (byte)3, "", "" }, new object[] { d.PointTime, d.PointValue, d.PointState, d.PointDescribe, d.PointUnit });
        }

        [Fact]
        public void PcmRecordReadsBack()
        {
            var ms = new MemoryStream();
            PcmData.WriteAll(ms, new[] { new PcmData { PointName = "S1.D1.P1", PointDescribe = "flow", HighAlarm = 9, BosomAlarm = 5, LowAlarm = 1,
                PointUnit = "m3", AllowMaxValue = 10, AllowMinValue = -1, OperationType = "t", OperationCode = "c", DataShape = 1, StaticValue = 4, Precision = 2, HisStartTiem = 77 } });
            PcmData p = PcmData.ReadAll(ms, 1).Single();
            Assert.Equal(PcmData.Length, ms.Length);
            Assert.Equal(new object[] { "S1.D1.P1", "flow", 9d, 5d, 1d, "m3", 10d, -1d, "t", "c", (byte)1, 4d, (byte)2, 77 },
                new object[] { p.PointName, p.PointDescribe, p.HighAlarm, p.BosomAlarm, p.LowAlarm, p.PointUnit, p.AllowMaxValue, p.AllowMinValue,
                    p.OperationType, p.OperationCode, p.DataShape, p.StaticValue, p.Precision, p.HisStartTiem });
        }

        [Fact]
        public void PackedHisRowReadsBackBehindItsHead()
        {
            var head = new HisData { Time = 1000, Value = 1.2, LasTime = 1000, LasValue = 1.2 };
            var body = new MemoryStream();
            HisRowData.WriteOnly(body, head, new HisRowData { PointTime = 1060, PointValue = 1.3, PointState = 2 });
            head.BodySize = (int)body.Length;
            var ms = new MemoryStream();
            HisData.WriteOnly(ms, head);
            body.WriteTo(ms);
            ms.Position = 0;
            HisRowData r = HisRowData.ReadAll(ms, true).Last();
            Assert.Equal(new object[] { 1060, 1.3, (byte)2 }, new object[] { r.PointTime, r.PointValue, r.PointState });
        }

        [Fact]
        public void CompressedBodyComesBackFromTheStreamForm()
        {
            byte[] body = Enumerable.Range(0, 5000).Select(i => (byte)(i % 7)).ToArray();
            Stream s = ZipCompress.ValvarioDeCompressStream(new MemoryStream(ZipCompress.ValvarioCompressBoty(body)));
            Assert.Equal(0, s.Position);
            Assert.Equal(body, ((MemoryStream)s).ToArray());
        }
    }
}
