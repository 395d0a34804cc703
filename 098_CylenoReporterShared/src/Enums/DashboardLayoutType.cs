namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Widget layout of a dashboard. Default is the lowest value, so callers test "a layout other
    /// than the default" with greater-than.
    /// </summary>
    public enum DashboardLayoutType
    {
        Default = 0,
        TwoColumn = 1,
    }
}
