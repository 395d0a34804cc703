/*
 * Matches VCenterConnectionState from 0 to 2 and adds Disconnected at 3.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public enum CaldeRexHostConnectionState
    {
        Unknown = 0,
        Connected = 1,
        NotResponding = 2,
        Disconnected = 3,
    }
}
