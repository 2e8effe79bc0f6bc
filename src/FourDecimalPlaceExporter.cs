/*
 * Writes peaks as a tab-separated ASCII inclusion list of m/z and retention window. The
 * two-argument Export asks the user for extra retention time in a modal window and passes it on.
 * The three-argument one builds an InclusionListLine per peak, hands them with the extra minutes
 * to MergeOverlappingLines.CreateMerged and writes what it returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using MsmsImportExport;
using ThermoFinniganInclusionListExport;

namespace ThermoFinniganExtraInclusionListExport
{
    public static class FourDecimalPlaceExporter
    {
        /// <summary>
        /// MEF exports this method under the contract name, with display-name and file-filter
        /// metadata.
        /// </summary>
        [Export("Nonlinear.Rothbury.Lcms.InclusionListWriter2")]
        [ExportMetadata("Name", "Thermo Finnigan 4 d.p. inclusion list")]
        [ExportMetadata("FileFilter", "Thermo Finnigan (4 d.p.) inclusion list files (*.txt)|*.txt")]
        public static void Export(IEnumerable<IDictionary<string, object>> peaks, Stream stream)
        {
            using (var increaseForm = new IncreaseRetentionTimeWindow())
            {
                increaseForm.ShowDialog();
                Export(peaks, stream, increaseForm.ExtraRetentionTime);
            }            
        }        

        public static void Export(IEnumerable<IDictionary<string, object>> peaks, Stream stream, TimeSpan extraTime)
        {
            var writer = new StreamWriter(stream, Encoding.ASCII) {AutoFlush = false};
            double extraMinutes = extraTime.TotalMinutes;
            foreach (InclusionListLine line in MergeOverlappingLines.CreateMerged(peaks.Select(CreateLine), extraMinutes))
            {
                // Times use F with the invariant culture, which gives two decimals, so 12.5
                // minutes prints as 12.50.
                writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}\t{1:F}\t{2:F}", line.MzText, line.TimeMin, line.TimeMax));
            }
            // The writer is never disposed, which leaves the caller's stream open, so this Flush
            // is what pushes the buffered text into it.
            writer.Flush();
        }

        private static InclusionListLine CreateLine(IDictionary<string, object> peak)
        {
            double maximumMinutes = peak.ChooseMaximumRetentionTime().TotalMinutes;
            double minimumMinutes = peak.ChooseMinimumRetentionTime().TotalMinutes;
            var mz = peak.Get<double>("mz");
            // This gives four decimal places, so an m/z of 500.5 becomes 500.5000.
            var mzText = string.Format(CultureInfo.InvariantCulture, "{0:F4}", mz);

            return new InclusionListLine()
            {
                MZ = mz,
                TimeMax = maximumMinutes, 
                TimeMin = minimumMinutes,
                MzText = mzText,
            };
        }
    }
}
