/*
 * Task kinds with gapped numbers; SessionsTaskTypes uses the same numbers, but SessionObjectType
 * does not (DataAdministration is 9 there), so map to it by name.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Enums
{
    public enum TaskType
    {
        EvteTo = 0,
        DataAdministration = 3,
        HyperV = 7,
        Backup = 8,
        VCloud = 9,
        CapacityPlanning = 10,
        AggregateProperties = 11,
        BusinessviewData = 12,
        LicenseReport = 14,
        DppoRefreshData = 15,
        IndexesUpgrade = 20,
        ScheduleDashboard = 100,
        ScheduleFolder = 101,
        ScheduleReporting = 102,
    }
}
