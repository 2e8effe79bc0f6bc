using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ThermoFinniganExtraInclusionListExport;
using Xunit;

/// <summary>
/// Checks the four-decimal exporter against tab-separated text with a trailing newline.
/// </summary>
public class ExporterTests
{
    static IDictionary<string, object> Peak(double mz, double start, double end)
    {
        return new Dictionary<string, object> { { "mz", mz }, { "rtmin", TimeSpan.FromMinutes(start) }, { "rtmax", TimeSpan.FromMinutes(end) } };
    }

    [Fact]
    public void ExportMergesWidenedWindowsOfOneMz()
    {
        var stream = new MemoryStream();
        // With a 0.5-minute pad, the peaks printing as 445.1203 at 1–4.2 and 5–6 become 0.5–4.7
        // and 4.5–6.5, which overlap into one 0.50–6.50 row. The peak at 9–10 stays a separate
        // 8.50–10.50 row.
        FourDecimalPlaceExporter.Export(new[] { Peak(445.12034, 5, 6), Peak(300.5, 2, 3), Peak(445.12031, 1, 4.2), Peak(445.1203, 9, 10) }, stream, TimeSpan.FromMinutes(0.5));
        var expected = string.Join(Environment.NewLine, "445.1203\t0.50\t6.50", "300.5000\t1.50\t3.50", "445.1203\t8.50\t10.50", "");
        Assert.Equal(expected, Encoding.ASCII.GetString(stream.ToArray()));
    }
}
