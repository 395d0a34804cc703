/*
 * Days on which daily retention applies. Only Everyday is given a number (1), and the rest count
 * on from it, so Workdays is 2, Monday 4 and Sunday 10.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365BackupRepositoryRetentionDailyType
    {
        Unknown = -1,
        Everyday = 1,
        Workdays,
        Weekends,
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday,
        Sunday,
    }
}
