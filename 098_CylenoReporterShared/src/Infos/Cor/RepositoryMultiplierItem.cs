/*
 * Multiplier settings for one object id, with optional flags for the general factor and archive
 * capacity tiers.
 */
namespace Cyleno.Reporter.Shared.Infos.Cor
{
    public class RepositoryMultiplierItem
    {
        public int ObjectId { get; set; }
        public int Factor { get; set; }
        public bool? UseGeneralFactor { get; set; }
        public bool? CountArchiveCapacityTiers { get; set; }
    }
}
