using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.EF;

/// <summary>
/// Provides a contract for preparing a database schema before its creation.
/// </summary>
public interface IDbSchemaPreparer
{
    /// <summary>
    /// Asynchronously prepares the database schema using the specified <see cref="DbContext"/>.
    /// </summary>
    /// <param name="context">The database context used for schema preparation.</param>
    /// <returns>A task that represents the asynchronous operation.</returns>
    Task PrepareSchemaAsync(DbContext context);
}
