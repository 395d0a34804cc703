/*
 * Agent job kinds 0 to 3, identical to AgentBackupJobType2.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Computer
{
    public enum AgentBackupJobType
    {
        Unknown = 0,
        Backup = 1,
        BackupCopy = 2,
        AgentPolicy = 3,
    }
}
