/*
 * Disabled is 0, so an unset value selects none of the three access tiers.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public enum InfrequentAccess
    {
        Disabled = 0,
        ColdTier = 1,
        S3StandardIA = 2,
        S3OneZoneIA = 3,
    }
}
