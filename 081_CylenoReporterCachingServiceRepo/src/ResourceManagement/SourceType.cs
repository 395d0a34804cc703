namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement;

/// <summary>
/// Indicates the origin or usage type of a data source.
/// </summary>
public enum SourceType
{
    /// <summary>
    /// No data source.
    /// </summary>
    None,

    /// <summary>
    /// Internal defines or monitors resources.
    /// </summary>
    Internal,

    /// <summary>
    /// External consumed resources.
    /// </summary>
    External
}
