/*
 * Carries one capacity tier extent: a required extent Guid and underlying repository id, with an
 * optional scale-out id and immutability settings.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public class CapacityTierExtentInfo
    {
        public Guid ExtentUid { get; set; }
        public long? ScaleoutRepositoryId { get; set; }
        public long UnderlyingRepositoryId { get; set; }
        public bool? IsImmutable { get; set; }
        public int? ImmutabilityIntervalDays { get; set; }
    }
}
