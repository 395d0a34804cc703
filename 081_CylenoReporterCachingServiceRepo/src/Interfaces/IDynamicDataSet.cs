namespace Cyleno.Reporter.CachingService.Repository.Interfaces;

/// <summary>
/// Marks a row type of a per-session table in the tmp schema (see CachingServiceDbContext.GetTableFullName).
/// </summary>
public interface IDynamicDataSet
{
}
