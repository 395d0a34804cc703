/*
 * Two identical job type enums with Unknown at 0, BackupJob 1 and BackupCopyJob 2. The second
 * carries the schema name Vb365JobType, and a cast between them keeps each meaning.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs
{
    public enum Vb365JobType
    {
        Unknown = 0,
        BackupJob = 1,
        BackupCopyJob = 2,
    }

    [CustomSwaggerSchema(Name = "Vb365JobType")]
    public enum Vb365JobType2
    {
        Unknown = 0,
        BackupJob = 1,
        BackupCopyJob = 2,
    }
}
