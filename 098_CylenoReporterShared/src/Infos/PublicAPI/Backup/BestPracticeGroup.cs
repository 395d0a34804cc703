/*
 * Sorts best-practice checks into two areas, with Unknown 0 as the default.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Backup
{
    public enum BestPracticeGroup
    {
        Unknown = 0,
        BackupInfrastructureSecurity = 1,
        ProductConfiguration = 2,
    }
}
