using MelneRio.Agent.DataCollectionService.Configuration;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Agent.DataCollectionService.CacheDb;

/// <summary>
/// Provides an implementation of <see cref="ICacheDbContextProvider"/> for cache db context.
/// </summary>
public class CacheDbContextProvider : ICacheDbContextProvider
{
    private readonly ICacheDbConnectionStringProvider _connectionStringProvider;

    /// <summary>
    /// Initializes a new instance of the <see cref="CacheDbContextProvider"/> class.
    /// </summary>
    /// <param name="connectionStringProvider">
    /// The connection string provider.
    /// </param>
    public CacheDbContextProvider(ICacheDbConnectionStringProvider connectionStringProvider)
    {
        _connectionStringProvider = connectionStringProvider;
    }

    /// <inheritdoc />
    public CacheDbContext Resolve()
    {
        // A new context with fresh options is built on every call, and the caller owns and
        // disposes it.
        var optionsBuilder = new DbContextOptionsBuilder();

        // The connection string is resolved again for each context, picking up the current path
        // and pooling settings.
        optionsBuilder.UseSqlite(_connectionStringProvider.Resolve());

        return new CacheDbContext(optionsBuilder.Options);
    }
}
