/*
 * Session task kinds whose numbers match the same names in TaskType, so a cast from here to
 * TaskType keeps the name.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Enums
{
    public enum SessionsTaskTypes
    {
        DataAdministration = 3,
        CapacityPlanning = 10,
        AggregateProperties = 11,
        BusinessviewData = 12,
        ScheduleDashboard = 100,
        ScheduleFolder = 101,
        ScheduleReporting = 102,
        IndexesUpgrade = 20,
    }
}
