/*
 * Connection state 0 to 2, the same as VCenterConnectionState.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.HyperV
{
    public enum HyperVConnectionState
    {
        Unknown = 0,
        Connected = 1,
        NotResponding = 2,
    }
}
