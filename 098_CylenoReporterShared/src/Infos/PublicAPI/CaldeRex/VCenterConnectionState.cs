/*
 * Connection state 0 to 2, matching BackupServerConnectionState name for name.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public enum VCenterConnectionState
    {
        Unknown = 0,
        Connected = 1,
        NotResponding = 2,
    }
}
