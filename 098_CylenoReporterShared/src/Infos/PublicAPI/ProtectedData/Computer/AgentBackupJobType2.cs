/*
 * Same names and numbers as AgentBackupJobType, under the schema name AgentBackupJobType.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Computer
{
    [CustomSwaggerSchema(Name = "AgentBackupJobType")]
    public enum AgentBackupJobType2
    {
        Unknown = 0,
        Backup = 1,
        BackupCopy = 2,
        AgentPolicy = 3,
    }
}
