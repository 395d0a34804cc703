using System;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Extensions;

namespace MelneRio.Collector.EF.Interceptors;

public class PragmaEfInterceptor : DbConnectionInterceptor
{
    private ILogger _logger;
    private const int Timeout = 60000;
    private readonly MemoryCache _processedConnections = new(Microsoft.Extensions.Options.Options.Create(new MemoryCacheOptions()));
    private readonly MemoryCacheEntryOptions _options = new() { SlidingExpiration = TimeSpan.FromMinutes(5) };

    public PragmaEfInterceptor(ILogger logger) : base()
    {
        _logger = logger;
    }

    public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData)
    {
        // Blocks on the async path so that synchronous and asynchronous opens share one
        // implementation.
        ConnectionOpenedAsync(connection, eventData).ConfigureAwait(false).GetAwaiter().GetResult();
    }

    public override async Task ConnectionOpenedAsync(DbConnection connection, ConnectionEndEventData eventData, CancellationToken cancellationToken = default)
    {
        try
        {
            if (_processedConnections.Get(eventData.ConnectionId) == null && connection is Microsoft.Data.Sqlite.SqliteConnection)
            {
                await connection.ExecuteNonQueryAsync(
                        $@"
                    PRAGMA busy_timeout = {Timeout};
                    PRAGMA synchronous = NORMAL;
                ", cancellationToken);
            }

            _processedConnections.Set(eventData.ConnectionId, true, _options);
        }
        catch(Exception e)
        {
            _logger.LogError(e, "Error setting pragma");
        }

        await base.ConnectionOpenedAsync(connection, eventData, cancellationToken);
    }
}
