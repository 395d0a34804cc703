/*
 * Pairs a workload type name with its count of used objects.
 */
namespace Cyleno.Reporter.Shared.Infos.Licensing
{
    public class MelneRioLicenseUsageReportApproveWorkload
    {
        public string WorkloadType { get; set; }
        public int UsedObjects { get; set; }
    }
}
