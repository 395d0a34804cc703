/*
 * One license usage report: its id, a removal reason text and its list of workloads with removal
 * counts.
 */
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Infos.Licensing
{
    public class MelneRioLicenseUsageReportCommon
    {
        public int ReportId { get; set; }
        public string RemovalReason { get; set; }
        public List<MelneRioLicenseUsageReportWorkload> Workloads { get; set; }
    }
}
