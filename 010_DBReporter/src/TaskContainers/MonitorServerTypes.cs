/*
 * Server kinds with explicit, unordered codes; reordering lines keeps values, and 0 names none.
 */
namespace DBReporter.TaskContainers;

public enum MonitorServerTypes
{
    VwHost = 1,
    VwVCenter = 3,
    HvScvmmServer = 23,
    HvCluster = 21,
    HvHost = 19,
    BpEnterpriseManager = 70,
    BpBackupServer = 71,
    VcdVcloudDirector = 100
}
