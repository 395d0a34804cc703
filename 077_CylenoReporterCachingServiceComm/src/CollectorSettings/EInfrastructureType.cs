/*
 * The three kinds of infrastructure data that infrastructure collector settings are tagged with.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

public enum EInfrastructureType
{
    BVTree,
    VITree,
    RepositoryMultipliers
}
