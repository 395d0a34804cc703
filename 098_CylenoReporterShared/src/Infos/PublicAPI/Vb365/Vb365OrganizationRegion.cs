/*
 * Organization regions: Worldwide is 1, then Germany 2 through UsGovernment 5.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365OrganizationRegion
    {
        Unknown = -1,
        Worldwide = 1,
        Germany,
        China,
        UsDefence,
        UsGovernment,
    }
}
