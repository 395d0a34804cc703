/*
 * Backup collection states; Unknown is 0, the default value.
 */
namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public enum BackupCollectingStatus
    {
        Unknown = 0,
        Collecting = 1,
        Ready = 2
    }
}
