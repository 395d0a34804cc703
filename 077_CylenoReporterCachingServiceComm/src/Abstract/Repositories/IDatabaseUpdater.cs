using System.Threading.Tasks;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

/// <summary>
///     Applies all unapplied migrations to the database of the specified DataService instance.
/// </summary>
public interface IDatabaseUpdater
{
    /// <summary>
    ///     Applies all unapplied migrations to the database of the specified DataService instance.
    /// </summary>
    Task UpdateDatabase();
}
