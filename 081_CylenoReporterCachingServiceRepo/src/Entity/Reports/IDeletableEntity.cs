namespace Cyleno.Reporter.CachingService.Repository.Entity.Reports;

/// <summary>
/// The interface to mark entities as 'deletable'.
/// </summary>
internal interface IDeletableEntity
{
    /// <summary>
    /// Null means the entity has not been marked as deleted.
    /// </summary>
    DateTime? DeleteTime { get; set; }
}
