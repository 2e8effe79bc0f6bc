/*
 * Typed reads from a peak dictionary keyed by "mz", "rtmin" and "rtmax". The retention-time
 * choosers return the stored window bounds unchanged.
 */
using System;
using System.Collections.Generic;

namespace MsmsImportExport
{
    public static class PeakExtensions
    {
        public static T Get<T>(this IDictionary<string, object> peak, string key)
        {
            // A missing key throws KeyNotFoundException, and a stored value of another type fails
            // the unboxing cast.
            return (T)peak[key];
        }

        public static TimeSpan ChooseMinimumRetentionTime(this IDictionary<string, object> peak)
        {
            return peak.Get<TimeSpan>("rtmin");
        }

        public static TimeSpan ChooseMaximumRetentionTime(this IDictionary<string, object> peak)
        {
            return peak.Get<TimeSpan>("rtmax");
        }
    }
}
