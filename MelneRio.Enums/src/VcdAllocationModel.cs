namespace MelneRio.Enums
{
    /// <summary>
    /// Allocation model of a vCloud organisation VDC; the numbers are those of the reporter's
    /// OrganizationVdcAllocationModel (0 there is Unknown), Other comes after them.
    /// </summary>
    public enum VcdAllocationModel
    {
        PayAsYouGo = 1,
        AllocationPool = 2,
        ReservationPool = 3,
        Flex = 4,
        Other = 5,
    }
}
