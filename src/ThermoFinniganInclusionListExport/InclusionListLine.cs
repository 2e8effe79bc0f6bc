/*
 * One inclusion-list row: numeric m/z, its printed text, and a retention window in minutes.
 */
namespace ThermoFinniganInclusionListExport
{
    public class InclusionListLine
    {
        public double MZ { get; set; }
        public string MzText { get; set; }
        public double TimeMin { get; set; }
        public double TimeMax { get; set; }
    }
}
