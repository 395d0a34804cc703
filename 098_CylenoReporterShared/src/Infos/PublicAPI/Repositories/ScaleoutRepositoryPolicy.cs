/*
 * Placement policy 0 to 2, with Unknown at 0 as the default.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public enum ScaleoutRepositoryPolicy
    {
        Unknown = 0,
        Performance = 1,
        DataLocality = 2,
    }
}
