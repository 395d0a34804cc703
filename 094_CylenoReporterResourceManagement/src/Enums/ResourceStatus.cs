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

    // The names that 081 (caching service repository) reads: New and Failed are None and Error under its
    // spelling; Pending and Crashed are states nothing in the build sets yet.
    New = None,
    Failed = Error,
    Pending = 6,
    Crashed = 7,

    // The names that 096's web-view generation and report service read: Created is the state before any
    // collection has run, Awaited and InProcess a collection that is running (callers wait for it),
    // Completed, Cancelled and Obsolete are Ready, Canceled and Deleted under their spelling.
    Created = None,
    Awaited = Collecting,
    InProcess = Collecting,
    Completed = Ready,
    Cancelled = Canceled,
    Obsolete = Deleted
}
