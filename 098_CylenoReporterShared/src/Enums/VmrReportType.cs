/*
 * Vmr report kinds; no member is 0, so an unset field holds an unnamed value.
 */
namespace Cyleno.Reporter.Shared.Enums
{
    public enum VmrReportType
    {
        InfrastructureOverview = 1,
        RawDataAnalysis = 2
    }
}
