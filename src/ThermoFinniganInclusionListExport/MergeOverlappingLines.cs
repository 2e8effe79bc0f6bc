/*
 * Pads every line's window by the margin on both sides and folds same-text lines whose padded
 * windows overlap. Sorting by start means each m/z only needs its latest kept line to compare
 * against.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ThermoFinniganInclusionListExport
{
    public static class MergeOverlappingLines
    {
        // Widens lines in place; keyed by MzText so m/z differing past four decimals merge.
        public static IEnumerable<InclusionListLine> CreateMerged(IEnumerable<InclusionListLine> lines, double extraMinutes)
        {
            var merged = new List<InclusionListLine>();
            var last = new Dictionary<string, InclusionListLine>();
            // Sorting before padding is safe because an equal shift keeps the order.
            foreach (var line in lines.OrderBy(l => l.TimeMin))
            {
                line.TimeMin -= extraMinutes;
                line.TimeMax += extraMinutes;
                // Windows that only touch also merge. For example, kept 0.5–4.7 and next 4.5–6.5
                // gives 0.5–6.5.
                if (last.TryGetValue(line.MzText, out var kept) && line.TimeMin <= kept.TimeMax)
                {
                    kept.TimeMax = Math.Max(kept.TimeMax, line.TimeMax);
                }
                else
                {
                    // A gap starts a new output row, which becomes the merge target for that text.
                    merged.Add(last[line.MzText] = line);
                }
            }
            return merged;
        }
    }
}
