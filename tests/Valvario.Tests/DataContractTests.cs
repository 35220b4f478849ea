/*
 * Round-trips data-contract records through memory streams. Each test writes McbData, PcmData or
 * HisRowData with WriteAll, reads them back with ReadAll, and compares every field. Where the type
 * has a Length constant, one record must fill exactly that many bytes. The history test writes the
 * head with HisData.WriteOnly, appends the packed row body after it, rewinds, and reads the rows
 * behind the head. The last test compresses a body and recovers it through the decompressed stream
 * form.
 */
using System.Globalization;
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
            // Unlike the history test, the stream is not rewound before ReadAll here.
            McbData d = McbData.ReadAll(ms).Single();
            Assert.Equal(McbData.Length, ms.Length);
            // Describe and unit were never set, yet they read back as empty strings.
            Assert.Equal(new object[] { "S1.D1.P1", 1000, 2.5, (byte)3, "", "" }, new object[] { d.PointName, d.PointTime, d.PointValue, d.PointState, d.PointDescribe, d.PointUnit });
        }

        [Fact]
        public void PcmRecordReadsBack()
        {
            var ms = new MemoryStream();
            PcmData.WriteAll(ms, new[] { new PcmData { PointName = "S1.D1.P1", PointDescribe = "flow", HighAlarm = 9, BosomAlarm = 5, LowAlarm = 1,
                PointUnit = "m3", AllowMaxValue = 10, AllowMinValue = -1, OperationType = "t", OperationCode = "c", DataShape = 1, StaticValue = 4, Precision = 2, HisStartTiem = 77 } });
            PcmData p = PcmData.ReadAll(ms).Single();
            Assert.Equal(PcmData.Length, ms.Length);
            Assert.Equal(new object[] { "S1.D1.P1", "flow", 9d, 5d, 1d, "m3", 10d, -1d, "t", "c", (byte)1, 4d, (byte)2, 77 },
                new object[] { p.PointName, p.PointDescribe, p.HighAlarm, p.BosomAlarm, p.LowAlarm, p.PointUnit, p.AllowMaxValue, p.AllowMinValue,
                    p.OperationType, p.OperationCode, p.DataShape, p.StaticValue, p.Precision, p.HisStartTiem });
        }

        [Fact]
        public void PcmListWithTooLongNameReportsTheLeftOutPoint()
        {
            var ms = new MemoryStream();
            // WriteAll returns false because the second name does not fit. The first record is
            // still written and is the only one read back.
            Assert.False(PcmData.WriteAll(ms, new[] { new PcmData { PointName = "S1.D1.P1" }, new PcmData { PointName = "S1.D1.TooLongName" } }));
            Assert.Equal("S1.D1.P1", PcmData.ReadAll(ms).Single().PointName);
        }

        [Theory]
        [InlineData("")]
        [InlineData("de-DE")]
        public void PackedHisRowsReadBackBehindTheirHead(string culture)
        {
            // As the HIS writes a block (GetBufferData) and NetClient reads it; a culture with a
            // decimal comma must pack the same fractions.
            CultureInfo.CurrentCulture = new CultureInfo(culture);
            try
            {
                var head = new HisData();
                var body = new MemoryStream();
                // The rows are packed against the head object, which is then written ahead of the
                // body, so head and body travel together.
                HisRowData.WriteAll(body, head, new[] { new HisRowData { PointTime = 1000, PointValue = 1.2 }, new HisRowData { PointTime = 1060, PointValue = 1.3, PointState = 2 } });
                var ms = new MemoryStream();
                HisData.WriteOnly(ms, head);
                body.WriteTo(ms);
                ms.Position = 0;
                var rows = HisRowData.ReadAll(ms, true);
                Assert.Equal(new[] { 1000, 1060 }, rows.Select(r => r.PointTime));
                // The second row checks that a fractional value and a non-default state survive
                // packing under both cultures.
                Assert.Equal(new object[] { 1.3, (byte)2 }, new object[] { rows[1].PointValue, rows[1].PointState });
            }
            finally
            {
                // Resets to the invariant culture even when an assertion fails, so later tests in
                // this process do not run under de-DE.
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            }
        }

        [Fact]
        public void CompressedBodyComesBackFromTheStreamForm()
        {
            // Builds 5000 bytes cycling through 0 to 6.
            byte[] body = Enumerable.Range(0, 5000).Select(i => (byte)(i % 7)).ToArray();
            Stream s = ZipCompress.ValvarioDeCompressStream(new MemoryStream(ZipCompress.ValvarioCompressBoty(body)));
            // The decompressed stream comes back at position 0, so a caller can read it without
            // seeking.
            Assert.Equal(0, s.Position);
            Assert.Equal(body, ((MemoryStream)s).ToArray());
        }
    }
}
