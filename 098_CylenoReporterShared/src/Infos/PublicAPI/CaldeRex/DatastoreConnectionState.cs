/*
 * Has the same three values as VCenterConnectionState and HyperVConnectionState.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public enum DatastoreConnectionState
    {
        Unknown = 0,
        Connected = 1,
        NotResponding = 2,
    }
}
