/*
 * Matches VmPlatform from 0 to 4, so those values cast across unchanged; Proxmox 5 and OVirtKVM 6
 * exist only here.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm
{
    [CustomSwaggerSchema(Name = "VmPlatform")]
    public enum VmPlatform2
    {
        Unknown = 0,
        CaldeRex = 1,
        HyperV = 2,
        CloudDirector = 3,
        NutanixAhv = 4,
        Proxmox = 5,
        OVirtKVM = 6,
    }
}
