/*
 * Holds one open forward-only query over a data set's entity table, from a dedicated DbContext.
 * InitializeAsync must be called first: it creates the context, starts the query, and fetches the
 * first row so callers can tell whether any data exists. ForwardedQueryReader then streams the
 * rows from that same enumerator. Disposal releases the enumerator and then the context.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using Cyleno.Reporter.CachingService.Repository.DatabaseContext;
using Cyleno.Reporter.SortAndFind.Abstractions;

namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement.QueryReader
{
   public class ForwardQueryReaderResourceContext :
      IAsyncDisposable
   {
      public Guid SessionId { get; }
      public Guid ResourceId { get; }
      public Guid NestedResourceId { get; }

      private readonly Microsoft.EntityFrameworkCore.DbContextOptions _options;
      private readonly SortAndFindQuery _query;
      private readonly DataSetContext _dataSetContext;
      private readonly ILogger _logger;

      private ReporterDynamicDbContext _context;
      private IAsyncEnumerator<object> _enumerator;

      /// <summary>
      /// _hasNext records whether the initial fetch found a row. _firstIteration marks that this
      /// row is still held in Current and has not been yielded yet.
      /// </summary>
      private bool _firstIteration;
      private bool _hasNext;

      public ForwardQueryReaderResourceContext(Guid sessionId, Guid resourceId, Guid nestedResourceId, DataSetContext dataSetContext, Microsoft.EntityFrameworkCore.DbContextOptions options, SortAndFindQuery query, ILogger logger)
      {
         SessionId = sessionId;
         ResourceId = resourceId;
         NestedResourceId = nestedResourceId;
         _dataSetContext = dataSetContext;
         _options = options;
         _query = query;
         _logger = logger;
      }

      public async Task InitializeAsync(CancellationToken cancellationToken)
      {
         try
         {
            _context = new ReporterDynamicDbContext(_options);
            _enumerator = _context.QueryTableAsync(_dataSetContext.EntityType, _dataSetContext.EntityName, _query).GetAsyncEnumerator(cancellationToken);
            // The first MoveNextAsync runs the query now, so database errors surface here rather
            // than while rows are being read.
            _firstIteration = _hasNext = await _enumerator.MoveNextAsync();
         }
         catch (Exception ex)
         {
            _logger.LogError(ex, "An error occurred while initial request to database: SessionId = \"{sessionId}\"ResourceId = \"{resourceId}\"EntityName = \"{entityName}\"", SessionId, ResourceId, _dataSetContext.EntityName);
            // Releases whatever was already created before rethrowing, so a failed initialisation
            // leaves no open context behind.
            await DisposeInternal();

            throw;
         }
      }

      public async IAsyncEnumerable<object> ForwardedQueryReader()
      {
         // Yields nothing if the reader was never initialised, was disposed, or found no rows.
         if (_enumerator == null || !_hasNext)
         {
            yield break;
         }
         else if (_firstIteration)
         {
            _firstIteration = false;
            yield return _enumerator.Current;
         }

         // The enumerator keeps its position between calls. A second call to ForwardedQueryReader
         // therefore continues after the last row read, and the prefetched first row is yielded
         // only once.
         while (await _enumerator.MoveNextAsync())
         {
            yield return _enumerator.Current;
         }
      }

      private async ValueTask DisposeInternal()
      {
         // The enumerator is disposed before the context it reads from. Both references are then
         // cleared, so a second dispose does nothing.
         await (_enumerator?.DisposeAsync() ?? ValueTask.CompletedTask);
         await (_context?.DisposeAsync() ?? ValueTask.CompletedTask);

         _enumerator = null;
         _context = null;
      }

      public ValueTask DisposeAsync() => DisposeInternal();
   }
}
