/*
 * Shares level of an IRpResourceAllocation; Unknown is 0, the default.
 */
namespace _PerfHelperAPI
{
    public enum SharesLevel
    {
        Unknown = 0,
        Low,
        Normal,
        High,
        Custom
    }
}
