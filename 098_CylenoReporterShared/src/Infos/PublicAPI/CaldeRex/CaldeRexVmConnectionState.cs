/*
 * VM connection state 0 to 5; Disconnected is 2 here but 3 in CaldeRexHostConnectionState.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public enum CaldeRexVmConnectionState
    {
        Unknown = 0,
        Connected = 1,
        Disconnected = 2,
        Orphaned = 3,
        Inaccessible = 4,
        Invalid = 5,
    }
}
