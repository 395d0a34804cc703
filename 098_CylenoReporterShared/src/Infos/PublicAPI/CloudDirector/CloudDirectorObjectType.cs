/*
 * Covers the cloud director part of AlarmAssignmentObjectType with the same numbers; no member is
 * 0 or 104, so default(CloudDirectorObjectType) has no name.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    public enum CloudDirectorObjectType
    {
        CloudDirectorServer = 100,
        Organization = 101,
        OrganizationVdc = 102,
        Vapp = 103,
        ProviderVdc = 105,
        ProviderVdcFolder = 106,
        OrganizationFolder = 107,
        CloudDirectorInfrastructure = 32764,
    }
}
