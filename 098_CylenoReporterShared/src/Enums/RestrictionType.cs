using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Zero is None, so an uninitialized value means no restriction.
    /// </summary>
    public enum RestrictionType
    {
        None = 0,
        IncompatibleLicense = 1,
        CommunityLimitReached = 2,
        IncompatibleInfrastructure = 3,
        IncompatibleObjectType = 4,
        // The licence restrictions that the gRPC report service maps for the renderer.
        Unknown = 5,
        ExceedsLicenseObjectsLimit = 6,
        NotPresentedInLicense = 7,
        NotIncludedInLicense = 8,
        /// <summary>
        /// Members that 096's report service names and no file declares: their stored numbers are unknown, so
        /// they take the next free numbers.
        /// </summary>
        LicenseExpired = 9,
        Export = 10,
        // The states the report web site (104) checks.
        InfrastructureObjectDeleted = 11,
        InfrastructureObjectNotPresent = 12,
    }
}
