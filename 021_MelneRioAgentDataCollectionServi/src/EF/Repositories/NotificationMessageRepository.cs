/*
 * Stores notification messages as serialized rows and reads them back, taking a fresh database
 * context from the context provider for each operation. Writes (the bulk insert and the interval
 * deletes) are serialized by one semaphore per repository instance, while lookups, counting and
 * the paged read run without it. The paged read walks rows in Id order within an inclusive range
 * and turns each row into a DTO. It stops once the summed protobuf size of the returned messages
 * passes a byte budget. Rows whose data fails to deserialize are logged and left out of read
 * results instead of raising errors.
 */
using System.Diagnostics;
using System.Linq.Expressions;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;
using MelneRio.Collector.Foundation.Data;
using MelneRio.Collector.Vcf.Proxy.Common.Extensions;

namespace MelneRio.Agent.DataCollectionService.EF.Repositories;

public class NotificationMessageRepository : INotificationMessageRepository
{
    private IContextProvider _dataCollectionContextProvider;
    private ILogger<NotificationMessageRepository> _logger;
    /// <summary>
    /// A count of one makes this a mutex for SaveAsync and RemoveAsync on this instance only; it
    /// does not coordinate other instances or processes.
    /// </summary>
    private readonly SemaphoreSlim _writeSemaphore;
    public NotificationMessageRepository(IContextProvider contextProvider, IOptions<DataCollectionServiceConfig> config, ILogger<NotificationMessageRepository> logger)
    {
        _dataCollectionContextProvider = contextProvider;
        _logger = logger;
        
        _writeSemaphore = new SemaphoreSlim(1, 1);
    }

    public async Task SaveAsync(IEnumerable<NotificationMessageItem> items)
    {
        await _writeSemaphore.WaitAsync("Saving notification messages", _logger);
        try
        {
            await using var ctx = _dataCollectionContextProvider.Get();
            // Select is lazy, so entities are built only when the bulk insert helper enumerates
            // them, after the connection below is open.
            var messages = items.Select(x => new NotificationMessageEntity()
            {
                MessageId = x.MessageId,
                Data = x.SerializedNotificationData,
                MessageType = x.NotificationMessageType,
            });
            
            // The bulk insert works on the raw connection from the context rather than through
            // change tracking, which is why the connection is opened and closed here.
            var connection = ctx.Database.GetDbConnection();
            await connection.OpenAsync();
            await BulkInsert.BulkInsertHelper.BulkInsertAsync(connection, messages);
            await connection.CloseAsync();
        }
        catch (Exception ex)
        {
            // The exception is rethrown after logging so callers see the failure, and the finally
            // block still releases the semaphore.
            _logger.Error(ex, "Failed to save messages");
            throw;
        }
        finally
        {
            _writeSemaphore.Release();
        }
    }

    public async Task<int> RemoveAsync(IdentifiersIntervalDto[] messageIds)
    {
        // An empty interval list returns zero without waiting on the semaphore or creating a
        // context.
        if (messageIds.Length == 0)
        {
            return 0;
        }
        
        await _writeSemaphore.WaitAsync("Removing notification messages", _logger);
        try
        {
            var deletedRows = 0;
            var sw = Stopwatch.StartNew();
            
            await using var ctx = _dataCollectionContextProvider.Get();
            
            // Each predicate covers a group of intervals and runs as its own set-based delete,
            // executed immediately rather than through SaveChanges; the counts from all statements
            // are summed.
            foreach (var predicate in GetPredicates(messageIds))
            {
                var newlyDeletedRows = await ctx.RecordMessages
                    .Where(predicate)
                    .ExecuteDeleteAsync();
                deletedRows += newlyDeletedRows;
            }
            
            _logger.LogInformation($"Removed {deletedRows} messages in {sw.Elapsed}ms with intervals {string.Join(", ", messageIds.Select(x => x.ToString()))}");

            return deletedRows;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to remove messages");
            throw;
        }
        finally
        {
            _writeSemaphore.Release();
        }
    }

    /// <summary>
    /// Builds lambdas that OR together inclusive Id ranges; all of them share one parameter
    /// expression so EF can translate them. For example, intervals 1–5 and 10–12 in one group give
    /// (Id &gt;= 1 and Id &lt;= 5) or (Id &gt;= 10 and Id &lt;= 12). The counter check below closes
    /// a group and starts a new expression.
    /// </summary>
    private IEnumerable<Expression<Func<NotificationMessageEntity, bool>>> GetPredicates(IdentifiersIntervalDto[] messageIds)
    {
        Expression expression = null;
        var parameter = Expression.Variable(typeof(NotificationMessageEntity));
        var idProp = Expression.Property(parameter, nameof(NotificationMessageEntity.Id));
        for (var i = 0; i < messageIds.Length; i++)
        {
            var interval = messageIds[i];
            var fromConst = Expression.Constant(interval.From);
            var toConst = Expression.Constant(interval.To);
            var fromExpr = Expression.GreaterThanOrEqual(idProp, fromConst);
            var toExpr = Expression.LessThanOrEqual(idProp, toConst);
            var andExpr = Expression.And(fromExpr, toExpr);
            expression = expression == null ? andExpr : Expression.Or(expression, andExpr);
            if (i % 50 == 0)
            {
                yield return Expression.Lambda<Func<NotificationMessageEntity, bool>>(expression, parameter);
                expression = null;
            }
        }
        
        // Emits the intervals left over after the last group that was closed inside the loop.
        if (expression != null)
        {
            yield return Expression.Lambda<Func<NotificationMessageEntity, bool>>(expression, parameter);
        }
    }

    /// <summary>
    /// Looks the row up by key; returns null both when no row exists and when its data cannot be
    /// deserialized.
    /// </summary>
    public async Task<NotificationMessageDto> FindAsync(long ordinalId)
    {
        await using var ctx = _dataCollectionContextProvider.Get();
        var message = await ctx.RecordMessages
            .FindAsync(ordinalId);
        if (message == null)
        {
            return null;
        }
        return CreateMessageDto(message);
    }
    
    /// <summary>
    /// Searches by the message Guid rather than the ordinal key, with the same null results as the
    /// other overload.
    /// </summary>
    public async Task<NotificationMessageDto> FindAsync(Guid messageId)
    {
        await using var ctx = _dataCollectionContextProvider.Get();
        var message = await ctx.RecordMessages
            .AsQueryable()
            .Where(x => x.MessageId == messageId)
            .FirstOrDefaultAsync();
        if (message == null)
        {
            return null;
        }
        return CreateMessageDto(message);
    }
    
    public async Task<NotificationMessagesResultDto> GetFromBeginning(long byteSizeLimit, long minimalId, long maximalId)
    {
        try
        {
            var sw = Stopwatch.StartNew();
            await using var ctx = _dataCollectionContextProvider.Get();
            var messages = await GetFromBeginning(ctx, byteSizeLimit, minimalId, maximalId)
                .ToListAsync();
            
            // When the range yields nothing, a second query checks the whole table, so callers can
            // tell an empty store apart from an empty range.
            var anyMessageExists = messages.Any();
            if (!anyMessageExists)
            {
                anyMessageExists = await ctx.RecordMessages
                    .AsQueryable()
                    .AnyAsync();
            }
            
            _logger.LogInformation($"Finished GetFromBeginning with lastMessageOrdinalId {minimalId} and maximalId {maximalId} with {messages.Count} records in {sw.Elapsed}ms");
            return new NotificationMessagesResultDto()
            {
                Messages = messages,
                AnyMessageExists = anyMessageExists
            };
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Failed to get notification messages. ");
            throw;
        }
    }

    private async IAsyncEnumerable<NotificationMessageDto> GetFromBeginning(DataCollectionServiceContext ctx, long byteSizeLimit, long minimalId, long maximalId)
    {
        // An inverted range is logged and yields nothing, and no page query is sent.
        if (minimalId > maximalId)
        {
            _logger.LogInformation($"Requested notifications with minimalId {minimalId}, but max saved id is {maximalId}");
            yield break;
        }
        var limit = 1000;
        var offset = 0;
        long retrievedMessagesSizeBytes = 0;
        while (true)
        {
            var messages = await GetFromBeginningQuery(ctx, offset, limit, minimalId, maximalId)
                .ToListAsync();
            
            foreach (var message in messages)
            {
                if (message == null)
                {
                    continue;
                }
                // The budget is measured with the protobuf size estimate of each DTO, not with the
                // length of the stored data.
                var messageSizeBytes = ProtobufMessageSizeCalculator.FastCalculate(message);
                retrievedMessagesSizeBytes += messageSizeBytes;
                yield return message;

                // The check comes after the yield, so the message that crosses the budget is still
                // returned: with a limit of 100 and sizes 60 and 50, both messages are returned
                // (total 110) and reading stops.
                if (retrievedMessagesSizeBytes > byteSizeLimit)
                {
                    yield break;
                }    
            }

            // A short page means the range is exhausted; a full page leads to another query with
            // the offset advanced by 1000.
            if (messages.Count < limit)
            {
                yield break;
            }
            offset += limit;
        }
    }

    private async IAsyncEnumerable<NotificationMessageDto> GetFromBeginningQuery(DataCollectionServiceContext ctx, int offset, int limit, long minimalId, long maximalId)
    {
        // The whole page is loaded into memory before any row is converted, so the query has
        // finished before the first DTO is yielded.
        var items = await ctx.RecordMessages
            .AsQueryable()
            .Where(x => x.Id >= minimalId && x.Id <= maximalId)
            .OrderBy(x => x.Id)
            .Skip(offset)
            .Take(limit)
            .ToListAsync();
            
        foreach (var item in items)
        {
            var dto = CreateMessageDto(item);
            // Messages whose data cannot be deserialized come back as null so the page keeps its
            // row count; the caller leaves them out of the result and they are not deleted.
            yield return dto;
        }
    }
    
    private NotificationMessageDto CreateMessageDto(NotificationMessageEntity message)
    {
        var data = DeserializeData(message);
        if (data ==  null)
        {
            return null;
        }
        return new NotificationMessageDto()
        {
            MessageOrdinalId = message.Id,
            MessageId = message.MessageId,
            MessageType = message.MessageType,
            Data = data,
            DataLength = message.Data.Length
        };
    }

    private INotificationDataDto DeserializeData(NotificationMessageEntity message)
    {
        try
        {
            // Deserializes into the interface type; a stored JSON null produces null here and is
            // handled like a failure.
            var dto = JsonSerializer.Deserialize<INotificationDataDto>(message.Data);
            if (dto == null)
            {
                _logger.Error($"Failed to deserialize notification data from message {message.MessageId}");
                return null;
            }

            return dto;
        }
        catch (Exception ex)
        {
            // Exceptions are logged and swallowed so that one bad row does not break a lookup or a
            // page read.
            _logger.Error(ex, $"Failed to deserialize notification data from message {message.MessageId}");
            return null;
        }
    }

    public async Task<int> CountAsync()
    {
        try
        {
            await using var ctx = _dataCollectionContextProvider.Get();
            return await ctx.RecordMessages.AsQueryable().CountAsync();
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Failed to count notifications");
            // Failures are logged and reported as zero, so callers cannot tell an error from an
            // empty table.
            return 0;
        }
    }
}
