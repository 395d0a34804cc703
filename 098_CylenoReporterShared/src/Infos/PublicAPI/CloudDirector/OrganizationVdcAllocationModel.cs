/*
 * Allocation models 1 to 4, with Unknown at 0 as the default.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudDirector
{
    public enum OrganizationVdcAllocationModel
    {
        Unknown = 0,
        PayAsYouGo = 1,
        AllocationPool = 2,
        ReservationPool = 3,
        Flex = 4,
    }
}
