namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// Kind of object a data collection session collects. No caller names a member; the value is
    /// passed through as a number.
    /// </summary>
    public enum CollectingObjectType
    {
    }
}
