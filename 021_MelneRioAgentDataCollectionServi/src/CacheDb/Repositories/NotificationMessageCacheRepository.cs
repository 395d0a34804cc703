/*
 * Saves notification messages to the SQLite cache, and reads, counts and trims them. SaveAsync
 * bulk-inserts items over the context's raw database connection.
 * RemoveNotificationAndAllBeforeAsync deletes the row with a given message id and every row whose
 * Id is lower. Both writes take one shared semaphore, so only one write at a time runs through
 * this instance; reads do not take it. Each method resolves its own context from the provider and
 * disposes it when it finishes.
 */
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Text.Json;
using MelneRio.Agent.DataCollectionService.CacheDb.Entities;
using MelneRio.Agent.DataCollectionService.Collector;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;
using MelneRio.Agent.DataCollectionService.Configuration;
using MelneRio.Agent.DataCollectionService.EF.BulkInsert;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;
using MelneRio.Collector.Vcf.Proxy;

namespace MelneRio.Agent.DataCollectionService.CacheDb.Repositories;

public class NotificationMessageCacheRepository : INotificationMessageCacheRepository
{
    private readonly ICacheDbContextProvider _dbContextProvider;
    private readonly IOptions<DataCollectionServiceConfig> _config;
    private readonly ILogger<NotificationMessageCacheRepository> _logger;
    /// <summary>
    /// A count of one makes this a mutex that, unlike lock, can be held across awaited database
    /// calls.
    /// </summary>
    private readonly SemaphoreSlim _writeSemaphore;

    private const int BatchSize = 1000;
    
    public NotificationMessageCacheRepository(ICacheDbContextProvider dbContextProvider, IOptions<DataCollectionServiceConfig> config, ILogger<NotificationMessageCacheRepository> logger)
    {
        _dbContextProvider = dbContextProvider;
        _config = config;
        _logger = logger;
        _writeSemaphore = new SemaphoreSlim(1, 1);
    }

    public async Task SaveAsync(IEnumerable<NotificationMessageItem> notifications, CancellationToken cancellationToken = default)
    {
        // When the config disables the cache, the items are dropped and the sequence is never
        // enumerated.
        if (_config.Value.NotificationMessagesCacheDisabled)
        {
            return;
        }
        
        await _writeSemaphore.WaitAsync(cancellationToken);
        
        try
        {
            await using var ctx = _dbContextProvider.Resolve();
            var connection = ctx.Database.GetDbConnection();
            
            await connection.OpenAsync(cancellationToken);
            
            // Select is lazy, so entities are built only as BulkInsertAsync enumerates them; their
            // Id is not written, so the database assigns it.
            var entities = notifications.Select(x => new NotificationMessageCacheEntity
            {
                Data = x.SerializedNotificationData,
                MessageId = x.MessageId,
                MessageType = x.NotificationMessageType
            });
            
            await connection.BulkInsertAsync(entities);
            
            await connection.CloseAsync();
        }
        catch (Exception ex)
        {
            // The error is logged and then rethrown, so callers still see the failure; the finally
            // block releases the semaphore in either case.
            _logger.Error(ex, "Failed to save notification messages");
            throw;
        }
        finally
        {
            _writeSemaphore.Release();
        }
    }

    public async Task<int> RemoveNotificationAndAllBeforeAsync(Guid messageId, CancellationToken cancellationToken = default)
    {
        await _writeSemaphore.WaitAsync(cancellationToken);
        
        try
        {
            await using var ctx = _dbContextProvider.Resolve();
            // SingleOrDefaultAsync throws if more than one row has this message id, and returns
            // null if none does.
            var notificationMessage = await ctx.NotificationMessagesCache.SingleOrDefaultAsync(x => x.MessageId == messageId, cancellationToken);
            
            if (notificationMessage is null)
            {
                return 0;
            }

            // Example: the cache holds rows with Ids 3, 4 and 7, and the target row has Id 4; rows
            // 3 and 4 are deleted and the method returns 2. ExecuteDeleteAsync runs a single
            // DELETE statement without loading the rows.
            return await ctx.NotificationMessagesCache.Where(x => x.Id <= notificationMessage.Id).ExecuteDeleteAsync(cancellationToken);
        }
        finally
        {
            _writeSemaphore.Release();
        }
    }

    public async IAsyncEnumerable<NotificationMessageItem> GetNotificationMessagesAsync([EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        await using var ctx = _dbContextProvider.Resolve();
        // PagingWrapper fetches each page with a synchronous ToList over Skip(Offset).Take(Limit),
        // BatchSize rows at a time, so the context must stay alive while the caller enumerates.
        var wrap = new PagingWrapper<NotificationMessageCacheEntity>(request => ctx.NotificationMessagesCache.Skip(request.Offset).Take(request.Limit).ToList(), BatchSize);

        foreach (var notificationEntity in wrap.GetEnumerable())
        {
            // Each item is rebuilt from its stored JSON. If deserialization returns null, the
            // method throws and includes the raw data in the message. The batch info is empty
            // because the stored row has no batch fields.
            yield return new NotificationMessageItem(
                notificationEntity.MessageId,
                notificationEntity.MessageType,
                JsonSerializer.Deserialize<INotificationDataDto>(notificationEntity.Data) ?? throw new InvalidOperationException("Failed to deserialize notification message " + notificationEntity.Data),
                notificationEntity.Data,
                BatchInfo.Empty
            );
        }
    }

    public async Task<int> CountAsync(CancellationToken cancellationToken = default)
    {
        await using var ctx = _dbContextProvider.Resolve();
        return await ctx.NotificationMessagesCache.CountAsync(cancellationToken);
    }
}
