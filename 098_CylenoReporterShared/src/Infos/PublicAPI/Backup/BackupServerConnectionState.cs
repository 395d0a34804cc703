/*
 * Connection state 0 to 2, identical to EnterpriseManagerConnectionState, HyperVConnectionState,
 * VCenterConnectionState and DatastoreConnectionState.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    public enum BackupServerConnectionState
    {
        Unknown = 0,
        Connected = 1,
        NotResponding = 2,
    }
}
