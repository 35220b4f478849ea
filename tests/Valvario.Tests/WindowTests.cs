using System.Collections.Generic;
using Valvario.Window.Controls.CustomType;
using Xunit;

namespace Valvario.Tests
{
    // The designer's find/replace (A_DesignPalette FindPointnameControl, ReplacePointName,
    // ReplacePointMaping) works on each control's DataPoints; WPF itself cannot run here.
    public class WindowTests
    {
        [Fact]
        public void PointNamesAreFoundReplacedAndMapped()
        {
            PointItemCollection points = new PointItemCollection { "S1.D1.Temp01", "S1.D1.Flow" };
            // Matching ignores case: "temp" finds Temp01.
            Assert.True(points.FindPointName("temp"));
            Assert.False(points.FindPointName("S2."));

            points.ReplacePointName("S1.D1", "S2.D3");
            Assert.Equal(new[] { "S2.D3.Temp01", "S2.D3.Flow" }, points);

            // Mapping needs the whole name, so "S2.D3.Temp" leaves S2.D3.Temp01 alone.
            points.MapingPointName(new Dictionary<string, string> { { "S2.D3.Flow", "S9.D9.Level" }, { "S2.D3.Temp", "x" } });
            Assert.Equal(new[] { "S2.D3.Temp01", "S9.D9.Level" }, points);

            // Replacing also ignores case and keeps the rest of the name: Temp01 becomes Heat01.
            points.ReplacePointName("temp", "Heat");
            Assert.Equal(new[] { "S2.D3.Heat01", "S9.D9.Level" }, points);
        }
    }
}
