namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

/// <summary>
///     Enumerates possible collector ways of data collecting
/// </summary>
public enum ECollectorMode
{
    /// <summary>
    ///     This mode is default;
    ///     All collected data will be deleted from the database and newly collected data will be stored
    /// </summary>
    Initial,

    /// <summary>
    ///     Collector will collect all entries since last collected data point
    /// </summary>
    Incremental,
    
    /// <summary>
    /// A third mode beside Initial and Incremental; its exact behaviour lives in the collectors.
    /// </summary>
    IncrementalRecollect
}
