/*
 * Multiplier settings for one repository, given by its id, server and name. The three optional
 * flags are nullable, so an unset value stays apart from false.
 */
namespace Cyleno.Reporter.Shared.Infos.Billing
{
    public class RepositoryMultiplierInfo
    {
        public int RepositoryId { get; set; }
        public string ServerName { get; set; }
        public string Name { get; set; }
        public int Factor { get; set; }
        public bool IsScaled { get; set; }
        public bool? UseGeneralFactor { get; set; }
        public bool? CountArchiveCapacityTiers { get; set; }
        public bool? ShowVariousCaption { get; set; }
    }
}
