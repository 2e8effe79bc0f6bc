// Stands in for the host: finds the plug-in by its MEF contract, hands it peaks and a stream.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Globalization;
using System.IO;
using System.Linq;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var export = new CompositionContainer(new DirectoryCatalog(AppDomain.CurrentDomain.BaseDirectory))
            .GetExportedValue<Action<IEnumerable<IDictionary<string, object>>, Stream>>("Nonlinear.Rothbury.Lcms.InclusionListWriter2");
        var peaks = File.ReadAllLines(args[0]).Select(l => Array.ConvertAll(l.Split('\t'), f => double.Parse(f, CultureInfo.InvariantCulture)))
            .Select(f => new Dictionary<string, object> { { "mz", f[0] }, { "rtmin", TimeSpan.FromMinutes(f[1]) }, { "rtmax", TimeSpan.FromMinutes(f[2]) } });
        using (var stream = File.Create(args[1]))
        {
            export(peaks, stream);
        }
    }
}
