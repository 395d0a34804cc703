/*
 * Has the same three states and numbers as BackupServerConnectionState, so a cast between them
 * keeps the meaning.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    public enum EnterpriseManagerConnectionState
    {
        Unknown = 0,
        Connected = 1,
        NotResponding = 2,
    }
}
