/*
 * Two-state policy status. Disabled is 0, so it is the default value.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs
{
    public enum CdpPolicyStatus
    {
        Disabled = 0,
        Running = 1
    }
}
