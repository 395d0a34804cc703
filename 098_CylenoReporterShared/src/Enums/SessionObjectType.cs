using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// The numbers do not line up with HostType or MonitorEntityType. EvteToHost is 2 here but 1 in
    /// HostType, so a mapping is needed instead of a cast.
    /// </summary>
    public enum SessionObjectType
    {
        Unknown = 0,
        VMwarevCenter = 1,
        EvteToHost = 2,
        HyperVSCVMM = 3,
        HyperVFailoverCluster = 4,
        HyperVHost = 5,
        VBR = 6,
        EnterpriseManager = 7,
        EvteToCloudDirector = 8,
        DataAdministration = 9,
        CapacityPlanning = 10,
        AggregateProperties = 11,
        BusinessviewData = 12,
        LicenseReport = 13,
        ScheduleDashboard = 14,
        ScheduleReport = 15,
        ScheduleFolder = 16,
        VB365 = 17
    }
}
