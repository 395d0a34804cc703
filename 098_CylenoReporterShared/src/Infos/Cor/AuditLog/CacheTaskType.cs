/*
 * Cache task kinds; InfrastructureCollection is 0 and so the default.
 */
namespace Cyleno.Reporter.Shared.Infos.Cor.AuditLog
{
    public enum CacheTaskType
    {
        InfrastructureCollection = 0,
        ReportDataCollection = 1,
        DataSetPreparation = 2
    }
}
