/*
 * Constants that vCloud query records are checked against: status strings that Vapp matches
 * without regard to case, and numeric allocation model codes that OrganizationVdc maps to its
 * enum.
 */
namespace MelneRio.DataProvider.vCloud
{
    public static class VappStatus
    {
        public const string PoweredOn             = "POWERED_ON";
        public const string PoweredOff            = "POWERED_OFF";
        public const string Resolved              = "RESOLVED";
        public const string Suspended             = "SUSPENDED";
        public const string Mixed                 = "MIXED";
        public const string InconsistentState     = "INCONSISTENT_STATE";
    }

    /// <summary>
    /// OrganizationVdc.Update matches these codes and logs any other value as unknown.
    /// </summary>
    public static class VcdAllocationModelValues
    {
        public const long AllocationPool          = 0;
        public const long PayAsYouGo              = 1;
        public const long Flex                    = 2;
        public const long ReservationPool         = 3;
        public const long Other                   = 4;
    }
}
