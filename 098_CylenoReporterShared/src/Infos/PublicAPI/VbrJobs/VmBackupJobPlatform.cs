/*
 * VM backup platforms numbered 1 to 5. CaldeRex and HyperV have the same numbers as in
 * VmReplicationJobPlatform.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    public enum VmBackupJobPlatform
    {
        Unknown = 0,
        CaldeRex = 1,
        HyperV = 2,
        Nutanix = 3,
        Proxmox = 4,
        OVirtKVM = 5
    }
}
