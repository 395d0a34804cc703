/*
 * Host kinds whose numbers are MonitorEntityType numbers, for example VBR is 71 as VbrBackupServer
 * and VB365 is 108 as Vbm365Server.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public enum HostType
    {
        Unknown = 0,
        VMwarevCenter = 3,
        EvteToHost = 1,

        HyperVSCVMM = 23,
        HyperVFailoverCluster = 21,
        HyperVHost = 19,

        VBR = 71,
        EnterpriseManager = 70,
        VB365 = 108,

        EvteToCloudDirector = 100
    }
}
