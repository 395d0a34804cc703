/*
 * Retention frequency choices: Daily is 1, Monthly is 2 and Unknown is -1.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365BackupRepositoryRetentionFrequencyType
    {
        Unknown = -1,
        Daily = 1,
        Monthly = 2,
    }
}
