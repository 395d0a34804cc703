/*
 * Result of one best-practice check; UnableToDetect is 3 and NotImplemented 4 here, unlike
 * BestPracticeStatus, so convert by name.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    public enum BestPracticeCheckStatus
    {
        Unknown = 0,
        NotApplicable = 1,
        Passed = 2,
        UnableToDetect = 3,
        NotImplemented = 4,
        Other = 5,
    }
}
