/*
 * Passed is 2, as in BestPracticeCheckStatus, but NotImplemented is 3 and UnableToDetect 5 here.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    public enum BestPracticeStatus
    {
        Unknown = 0,
        NotChecked = 1,
        Passed = 2,
        NotImplemented = 3,
        Suppressed = 4,
        UnableToDetect = 5,
    }
}
