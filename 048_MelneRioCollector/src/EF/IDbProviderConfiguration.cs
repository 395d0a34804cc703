using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.EF;

/// <summary>
/// Provides the set of services for operating with a database provider, including schema preparation, data mapping, and migration handling.
/// </summary>
public interface IDbProviderConfiguration
{
    /// <summary>
    /// Retrieves the appropriate <see cref="IDbSchemaPreparer"/> for the database provider.
    /// </summary>
    /// <returns>An <see cref="IDbSchemaPreparer"/> instance for schema preparation.</returns>
    IDbSchemaPreparer GetSchemaPreparer();

    /// <summary>
    /// Retrieves a <see cref="DbContext"/> configured for migrations.
    /// </summary>
    /// <param name="connString">Database connection string.</param>
    /// <returns>A <see cref="DbContext"/> instance suitable for migration operations.</returns>
    DbContext GetMigrationDbContext(string connString);

    /// <summary>
    /// Provides the provider-specific mapping configuration.
    /// </summary>
    /// <returns>An <see cref="IProviderSpecificMapping"/> instance for provider-specific data mappings.</returns>
    IProviderSpecificMapping GetSpecificMapping();
}
