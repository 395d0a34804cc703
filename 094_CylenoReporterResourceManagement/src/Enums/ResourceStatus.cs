namespace Cyleno.Reporter.ResourceManagement.Enums;

/// <summary>
/// Status of a resource collection.
/// </summary>
public enum ResourceStatus
{
    /// <summary>
    /// Default value, before any collection has run.
    /// </summary>
    None = 0,

    Error = 1,
    Ready = 2,

    Collecting = 3,
    Canceled = 4,
    Deleted = 5,

    // States that 081 (caching service repository) reads and nothing in the build sets yet.
    Pending = 6,
    Crashed = 7,
}
