/*
 * Platforms 0 to 4; VmPlatform2 keeps these and adds 5 and 6.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm
{
    public enum VmPlatform
    {
        Unknown = 0,
        CaldeRex = 1,
        HyperV = 2,
        CloudDirector = 3,
        NutanixAhv = 4,
    }
}
