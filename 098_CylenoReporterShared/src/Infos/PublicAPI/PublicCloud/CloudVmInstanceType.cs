/*
 * Values 1 to 3 line up with CloudPlatform's AWS, MicrosoftAzure and GCP.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public enum CloudVmInstanceType
    {
        Unknown = 0,
        EC2 = 1,
        VirtualMachines = 2,
        ComputeEngine = 3,
    }
}
