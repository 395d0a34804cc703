/*
 * Retention period units numbered in declaration order, so Monthly is 1, Daily is 2 and Yearly is
 * 3.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365BackupRepositoryRetentionPeriodType
    {
        Unknown = -1,
        Monthly = 1,
        Daily,
        Yearly,
    }
}
