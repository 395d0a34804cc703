using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Credentials
{
    /// <summary>
    /// These numbers follow their own order and do not match MonitorEntityType. VwEsx is 1 here,
    /// but EvteToHost is 1 and CaldeRexVCenter is 3 there, so map by name.
    /// </summary>
    public enum HostAssignType
    {
        Unknown = 0,
        // virtual infrastructure nodes
        VwEsx = 1,
        VwResourcePool = 2,
        VwVCenter = 3,
        VwVm = 4,
        VwCluster = 5,
        VwDatacenter = 6,
        VwFolder = 7,
        VwVirtualApp = 8,
        HvHost = 9,
        HvVm = 10,
        HvCluster = 11,
        HvScvmmServer = 12,
        HvClusterResourceFolder = 13,

        // backup infrastructure nodes
        BpEnterpriseManager = 14,
        BpBackupServer = 15,
        BpRepository = 16,
        BpProxy = 17,
        BpWanAccelerator = 18,
        BpTapeProxy = 19,

        // EvteTo Cloud Director nodes
        VcdVcloudDirector = 20,

        VbmServer = 21,
        VbmProxy = 22,

        ViRootNode = 23,
        ServiceNow = 24
    }
}
