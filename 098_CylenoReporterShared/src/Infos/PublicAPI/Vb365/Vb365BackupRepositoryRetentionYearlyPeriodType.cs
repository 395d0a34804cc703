/*
 * Yearly retention lengths numbered 1 to 8 by position, so a value is not a year count: Years5 is
 * 4 and KeepForever is 8.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365BackupRepositoryRetentionYearlyPeriodType
    {
        Unknown = -1,
        Year1 = 1,
        Years2,
        Years3,
        Years5,
        Years7,
        Years10,
        Years25,
        KeepForever,
    }
}
