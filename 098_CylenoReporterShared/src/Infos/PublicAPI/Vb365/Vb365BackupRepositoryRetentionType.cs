/*
 * Retention modes: ItemLevel is 1, SnapshotBased is 2 and Unknown is -1.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365BackupRepositoryRetentionType
    {
        Unknown = -1,
        ItemLevel = 1,
        SnapshotBased = 2,
    }
}
