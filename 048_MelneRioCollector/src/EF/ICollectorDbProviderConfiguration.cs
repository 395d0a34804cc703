using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.EF;

/// <summary>
/// Defines the contract for a EF provider configuration with support of Collector's database functionality.
/// </summary>
public interface ICollectorDbProviderConfiguration : IDbProviderConfiguration
{
    /// <summary>
    /// Retrieves the <see cref="ITableSanitizer"/> associated with this database provider.
    /// </summary>
    /// <returns>An <see cref="ITableSanitizer"/> instance for the provider.</returns>
    ITableSanitizer GetTableSanitizer();

    /// <summary>
    /// Configures the <see cref="DbContextOptionsBuilder"/> with provider-specific options, including 
    /// setting the command timeout.
    /// </summary>
    /// <param name="optionsBuilder">The <see cref="DbContextOptionsBuilder"/> to configure.</param>
    /// <param name="connString">Database connection string.</param>
    /// <param name="commandTimeout">Optional command timeout in seconds. If null, the default timeout for the provider is applied.</param>
    void ConfigureOptions(DbContextOptionsBuilder optionsBuilder, string connString, int? commandTimeout = null);
}
