/*
 * Keeps report data in temporary database tables and serves reads from them. It also runs paged
 * forward reads over those tables. The create methods turn each data set into a context: the
 * entity type comes from a reflection-built map, the table name is random, and the source is
 * internal or external. They then store a collectable resource in shared storage under a session
 * and resource key. That resource's collect callback creates and fills the tables, and its release
 * callback drops them, queuing failed drops for retry. Callers wait for collection, and on any
 * failure the stored resource is released again. Read paths first look up the stored context, wait
 * for collection when needed and extend its lifetime. A forward query adds a second, separately
 * stored reader resource that is read in batches until released.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Constants;
using Cyleno.Reporter.CachingService.Common.Models.Exceptions;
using Cyleno.Reporter.CachingService.Common.Models.Reports;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;
using Cyleno.Reporter.CachingService.Repository.ResourceManagement;
using Cyleno.Reporter.CachingService.Repository.ResourceManagement.QueryReader;
using Cyleno.Reporter.ReportEntities;
using Cyleno.Reporter.ResourceManagement.Enums;
using Cyleno.Reporter.ResourceManagement.Impl;
using Cyleno.Reporter.ResourceManagement.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;

namespace Cyleno.Reporter.CachingService.Repository.Repositories {
  /// <summary>
  /// Each public entry point goes through the storage services rather than the DbContext directly.
  /// The DbContext supplies only the connection string and options, and performs queries and
  /// writes.
  /// </summary>
  internal sealed class ReporterDynamicRepository : RepositoryBase<ReporterDynamicDbContext>,
    IReporterDynamicRepository {
    private IOptionsMonitor<DatabaseConfiguration> databaseConfigurationMonitor;
    private ILogger logger;
    /// <summary>
    /// Report resources keyed by ReportResourceCompositeKey of session and resource id; also
    /// released by scope and by resource id alone.
    /// </summary>
    private readonly ResourceStorageService _resourceStorage;
    /// <summary>
    /// Receives the table manager, context and table name of every table whose release failed in
    /// the release callback.
    /// </summary>
    private readonly CleanupRetryContainer _cleanupRetryContainer;
    /// <summary>
    /// Forward query readers keyed by ForwardQueryReaderResourceKey built from a newly generated
    /// query id.
    /// </summary>
    private readonly ForwardQueryReaderStorageService _forwardQueryReaderStorage;

    public ReporterDynamicRepository(ReporterDynamicDbContext dbContext,
      ExternallyOwned<ResourceStorageService> resourceStorageContainer,
      ExternallyOwned<CleanupRetryContainer> cleanupRetryContainer,
      ExternallyOwned<ForwardQueryReaderStorageService> forwardQueryReaderStorageContainer,
      IOptionsMonitor<DatabaseConfiguration> dbConfiguration,
      ILogger logger) : base(dbContext) {
      databaseConfigurationMonitor = dbConfiguration;
      this.logger = logger;
      _resourceStorage = resourceStorageContainer.Value;
      _cleanupRetryContainer = cleanupRetryContainer.Value;
      _forwardQueryReaderStorage = forwardQueryReaderStorageContainer.Value;
    }

    /// <summary>
    /// The main resource carries an empty data set map and null SectionsReady, and its release
    /// callback does nothing. Its nested resources come lazily from the local generator, one per
    /// DTO, and each of those owns the creation and dropping of its own tables.
    /// </summary>
    public async Task CreateCompositeReportResource(Guid sessionId, Guid resourceId, Guid templateId, IReadOnlyCollection<CreateNestedReportResourceDto> createNestedReportResourceDtos, IExternalDataSetSource externalDataSetSource, ITempTableNotificationAcceptor tempTableCreationNotificationAcceptor, CancellationToken cancellationToken) {
      // The table managers are built from the raw connection string, so a context without one
      // cannot create resources.
      var connectionString = DbContext.Database.GetConnectionString();
      if (connectionString == null) {
        throw new NullReferenceException("connectionString is null");
      }

      // Read from CurrentValue on every call, so a changed timeout applies to resources created
      // afterwards.
      var databaseCommandTimeout = databaseConfigurationMonitor.CurrentValue.GetCommandTimeout();
      // The main context and every nested context built by the generator all share these two
      // manager instances.
      var externalResourceManager = new ExternalTableManager(connectionString, databaseCommandTimeout, logger);
      var internalResourceManager = new InternalTableManager(connectionString, databaseCommandTimeout, logger);
      var resourceKey = new ReportResourceCompositeKey(sessionId, resourceId);
      var resource = await _resourceStorage.GetResourceOrCreate(resourceKey,
        () => {
          var mainContext = new ReportResourceContext(resourceId, templateId, externalResourceManager,
            internalResourceManager, tempTableCreationNotificationAcceptor, ImmutableDictionary<string, DataSetContext>.Empty, null);
          return Task.FromResult<ICollectableResource<IManagedResourceContext>>(
            new CollectableResourceCollection<ReportResourceContext>(sessionId, mainContext.ResourceId, (resourceTimeTracker, cancellation) => CreateNestedResourcesGenerator(resourceTimeTracker, cancellation),
              (_, _, _) => Task.CompletedTask, mainContext));
        });

      // Resolves entity types only during enumeration, so an unknown template or data set throws
      // while collecting rather than at call time. Nested resources use the session id from the
      // DTO and take this call's resourceId as their parent id.
      async IAsyncEnumerable<ICollectableResource<ReportResourceContext>> CreateNestedResourcesGenerator(ResourceTimeTracker? resourceTimeTracker, [System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellation) {
        foreach (var createNestedReportResourceDto in createNestedReportResourceDtos) {
          var dataSetContexts =
            GetDataSetContexts(createNestedReportResourceDto.TemplateId, createNestedReportResourceDto.DataSets.ToDictionary(k => k.DataSetName, v => v.Parameters));

          var context = new ReportResourceContext(createNestedReportResourceDto.NestedResourceId,
            createNestedReportResourceDto.TemplateId, externalResourceManager, internalResourceManager,
            tempTableCreationNotificationAcceptor, dataSetContexts, null);

          // Returns a resource that is not collected yet; its tables are created when the collect
          // callback runs.
          var createFunc = await CreateResource(createNestedReportResourceDto.SessionId, resourceId, context, externalDataSetSource, resourceTimeTracker);
          yield return createFunc;
        }
      }

      try {
        await resource.WaitCollectedResource(logger, cancellationToken);

        // A failed nested resource is only logged: the call still succeeds and the composite stays
        // stored with the remaining nested resources.
        foreach (var res in resource.ResourcesCollection) {
          var result = await res.GetCollectionResult();
          if (result.Status == ResourceStatus.Error) {
            logger.LogError(result.Exception, "Collection of resource {ResourceId} failed", res.ResourceId);
          }
        }

        // Extends only when Renewed is TimeSpan.Zero; a resource that already has a renewal keeps
        // its current lifetime.
        if (resource.Renewed == TimeSpan.Zero) {
          resource.Extend();
        }
      }
      catch {
        // Any failure, including a cancelled wait, removes the resource under this key before
        // rethrowing, so a broken resource is not left stored.
        await _resourceStorage.ReleaseResource(resourceKey);
        throw;
      }
    }

    /// <summary>
    /// Data set contexts are resolved before anything is stored, so an unknown template or data set
    /// throws InvalidOperationException with nothing left behind. The resource gets the external
    /// source's SectionsReady and Guid.Empty as its parent id.
    /// </summary>
    public async Task CreateReportResource(Guid sessionId, Guid resourceId, Guid templateId,
      IDictionary<string, IReadOnlyCollection<KeyValuePair<string, string>>> dataSets,
      IExternalDataSetSource externalDataSetSource, ITempTableNotificationAcceptor tempTableCreationNotificationAcceptor,
      CancellationToken cancellationToken) {
      var connectionString = DbContext.Database.GetConnectionString();
      if (connectionString == null) {
        throw new NullReferenceException("connectionString is null");
      }
      var databaseCommandTimeout = databaseConfigurationMonitor.CurrentValue.GetCommandTimeout();
      var externalResourceManager = new ExternalTableManager(connectionString, databaseCommandTimeout, logger);
      var internalResourceManager = new InternalTableManager(connectionString, databaseCommandTimeout, logger);
      var dataSetContexts = GetDataSetContexts(templateId, dataSets);

      var resourceKey = new ReportResourceCompositeKey(sessionId, resourceId);
      var resource = await _resourceStorage.GetResourceOrCreate(resourceKey, async () => {
        var context = new ReportResourceContext(resourceId, templateId, externalResourceManager,
          internalResourceManager, tempTableCreationNotificationAcceptor, dataSetContexts, externalDataSetSource.SectionsReady);
        return await CreateResource(sessionId, Guid.Empty, context, externalDataSetSource);
      });

      try {
        await resource.WaitCollectedResource(logger, cancellationToken);
        if (resource.Renewed == TimeSpan.Zero) {
          resource.Extend();
        }
      } catch {
        await _resourceStorage.ReleaseResource(resourceKey);
        throw;
      }
    }

    /// <summary>
    /// Returns an untyped query over the temp table mapped to the data set's entity type; a
    /// nestedResourceId of Guid.Empty selects the main resource.
    /// </summary>
    public async Task<IQueryable> GetResourceQuery(Guid sessionId, Guid resourceId, Guid nestedResourceId, string dataSetName, CancellationToken cancellationToken) {
      var reportResourceContext = await GetReportResourceContext(sessionId, resourceId, nestedResourceId, cancellationToken);
      if (!reportResourceContext.DataSetContexts.TryGetValue(dataSetName, out var dataSetContext)) {
        throw new ResourceNotFoundException("Failed to export the report. The report data was not found.");
      }

      logger.LogInformation("Read data from temp table {Name}", dataSetContext.EntityName);

      return DbContext.QueryTable(dataSetContext.EntityType, dataSetContext.EntityName);
    }

    /// <inheritdoc />
    public async Task<Guid> CreateForwardQuery(Guid sessionId, Guid resourceId, Guid nestedResourceId, string dataSetName, SortAndFindQuery query, CancellationToken cancellationToken) {
      // The report resource must already exist; otherwise ResourceNotFoundException is thrown
      // before any reader is created.
      var reportResourceContext = await GetReportResourceContext(sessionId, resourceId, nestedResourceId, cancellationToken);
      if (!reportResourceContext.DataSetContexts.TryGetValue(dataSetName, out var dataSetContext)) {
        throw new ResourceNotFoundException("Failed to export the report. The report data was not found.");
      }
      // Each call gets a new random id, so two calls for the same data set produce two independent
      // readers; the caller keeps the id for reading and releasing.
      var queryId = Guid.NewGuid();
      var resourceKey = new ForwardQueryReaderResourceKey(queryId);

      logger.LogInformation("Initialize forward query with ID=\"{queryId}\" from temp table", queryId);

      var resource = await _forwardQueryReaderStorage.GetResourceOrCreate(resourceKey, () => {
        // The reader receives the DbContext options rather than this DbContext instance, along
        // with the sort and find query.
        return CreateResource(sessionId, resourceId, nestedResourceId, dataSetContext, DbContext.Options, query, logger);
      });
      try {
        await resource.WaitCollectedResource(logger, cancellationToken);

        // Initialization errors reached here are logged only, and the id is still returned.
        foreach (var res in resource.ResourcesCollection) {
          var result = await res.GetCollectionResult();
          if (result.Status == ResourceStatus.Error) {
            logger.LogError(result.Exception, "Initializing forward query with ID=\"{queryId}\" from temp table failed", queryId);
          }
        }

        if (resource.Renewed == TimeSpan.Zero) {
          resource.Extend();
        }
      }
      catch {
        await _forwardQueryReaderStorage.ReleaseResource(resourceKey);
        throw;
      }

      return resourceKey.ResourceId;
    }

    /// <summary>
    /// Each call takes at most batchSize rows from the stored reader and extends the reader and its
    /// report resource. The elapsed time logged includes the lookup, not just the read.
    /// </summary>
    public async Task<IReadOnlyCollection<object>> ReadForwardQuery(Guid queryId, int batchSize, CancellationToken cancellationToken) {
      var readingDataTime = Stopwatch.StartNew();
      var resourceContext = await GetForwardQueryResourceContext(queryId, cancellationToken);
      var batch = await resourceContext.ForwardedQueryReader()
        .Take(batchSize)
        .ToListAsync(cancellationToken);
      readingDataTime.Stop();

      logger.LogInformation("Reading forward query with ID=\"{queryId}\" from temp table: batch=\"{batch}\" count=\"{count}\" timeElapsed=\"{timeElapsed}\"",
        queryId, batchSize, batch.Count, readingDataTime.Elapsed);
      return batch;
    }

    /// <summary>
    /// Releases only the reader; the report tables it reads stay stored.
    /// </summary>
    public async Task ReleaseForwardQuery(Guid queryId, CancellationToken cancellationToken) {
      var resourceKey = new ForwardQueryReaderResourceKey(queryId);
      logger.LogInformation("Release forward query with ID=\"{queryId}\" from temp table", queryId);
      await _forwardQueryReaderStorage.ReleaseResource(resourceKey);
    }

    /// <summary>
    /// Readers in the scope are released before the report resources, so readers over the scope's
    /// tables go away before those tables are released.
    /// </summary>
    public async Task DeleteResourceScopeAsync(Guid scopeId) {
      await _forwardQueryReaderStorage.ReleaseResourceScope(scopeId);
      await _resourceStorage.ReleaseResourceScope(scopeId);
    }

    public async Task DeleteAsync(Guid resourceId) {
      await _resourceStorage.ReleaseResource(resourceId);
    }

    /// <summary>
    /// The session id is handed to the storage as the key whose lifetime is extended; the result
    /// comes straight from storage.
    /// </summary>
    public bool ExtendLifeTime(Guid sessionId) {
      return _resourceStorage.ExtendResourceLifeTime(sessionId);
    }

    public bool ResourceExists(Guid resourceId) {
      return _resourceStorage.ResourceExists(resourceId);
    }

    /// <summary>
    /// Builds the per-context resource. Collect creates one table per data set and fills external
    /// ones. Release drops every table and queues failures for retry.
    /// </summary>
    private Task<ICollectableResource<ReportResourceContext>> CreateResource(Guid sessionId, Guid parentResourceId,
      ReportResourceContext resourceContext, IExternalDataSetSource externalDataSetSource, ResourceTimeTracker? resourceTimeTracker = null) {
      return Task.FromResult<ICollectableResource<ReportResourceContext>>(new CollectableResource<ReportResourceContext>(sessionId, resourceContext.ResourceId,
        async (ctx, ct) => {
          var internalManager = ctx.InternalTableManager;
          var externalManager = ctx.ExternalTableManager;
          var tempTableCreationNotificationAcceptor = ctx.TempTableCreationNotificationAcceptor;
          // Data sets are handled one after another; a failure stops the rest, and tables already
          // created are left for the release callback.
          foreach (var (dataSetName, dataSetContext) in ctx.DataSetContexts) {
            switch (dataSetContext.SourceType) {
              // Internal tables are created by the internal manager from template id and
              // parameters alone; no rows are written by this code.
              case SourceType.Internal:
                await internalManager.CreateTable(ctx.ResourceId, ctx.TemplateId, dataSetContext.EntityName,
                  dataSetContext.Parameters, ct);
                tempTableCreationNotificationAcceptor.TableCreated(dataSetContext.EntityName);
                break;
              // External tables are created empty and announced first, then filled row by row from
              // the external source.
              case SourceType.External:
                await externalManager.CreateTableAsync(dataSetContext.EntityType, dataSetContext.EntityName, ct);
                tempTableCreationNotificationAcceptor.TableCreated(dataSetContext.EntityName);
                logger.LogInformation(
                  "Temp table created {TableName}. Request resourceId: {resourceId}, templateUid: {templateId}, dataSetName: {dataSetName}",
                  dataSetContext.EntityName, ctx.ResourceId, ctx.TemplateId, dataSetName);
                // Only fetch and write errors are wrapped in FetchReporterDataException; a failure
                // creating the table propagates unwrapped.
                try {
                  var data = externalDataSetSource.GetData(dataSetContext.EntityType, parentResourceId, ctx.ResourceId, ctx.TemplateId, dataSetName, dataSetContext.Parameters, ct);
                  logger.LogInformation("Start writing to temp table {TableName}", dataSetContext.EntityName);
                  var sw = new Stopwatch();
                  await foreach (var e in data) {
                    // The stopwatch runs only around each write, so SaveTime counts database write
                    // time and excludes time spent waiting on the source.
                    sw.Start();
                    await DbContext.WriteAsync(e, dataSetContext.EntityType, dataSetContext.EntityName);
                    sw.Stop();
                    logger.LogDebug("Write data to temp table {Name}", dataSetContext.EntityName);
                  }

                  logger.LogInformation("Write to temp table {Name} finished in {SaveTime}", dataSetContext.EntityName, sw.Elapsed);
                }
                catch (Exception ex) {
                  logger.LogError(ex, "Failed to collect report data");
                  throw new FetchReporterDataException(ex);
                }

                break;
              default:
                throw new ArgumentOutOfRangeException(nameof(dataSetContext.SourceType), dataSetContext.SourceType, "Unknown source type.");
            }
          }
        },
        async (ctx, ct) => {
          var internalManager = ctx.InternalTableManager;
          var externalManager = ctx.ExternalTableManager;
          var tempTableCreationNotificationAcceptor = ctx.TempTableCreationNotificationAcceptor;
          foreach (var (_, dataSetContext) in ctx.DataSetContexts) {
            var tableName = dataSetContext.EntityName;
            // An unknown source type throws here, outside the try below, so it escapes instead of
            // being queued for retry.
            var tableManager = dataSetContext.SourceType switch {
              SourceType.Internal => (ITableManager)internalManager,
              SourceType.External => externalManager,
              _ => throw new ArgumentOutOfRangeException("SourceType", dataSetContext.SourceType, "Unknown source type.")
            };

            try {
              await tableManager.ReleaseTable(ctx.ResourceId, tableName, ct);
              // A failed notification is only logged, so a table that was already released is not
              // queued for another release.
              try {
                tempTableCreationNotificationAcceptor.TableDeleted(tableName);
              }
              catch (Exception exc) {
                logger.LogError(exc, "Failed to log table '{TableName}' removal", tableName);
              }
            }
            catch {
              _cleanupRetryContainer.AddForRetry(tableManager, ctx, tableName);
            }
          }
        },
        resourceContext, resourceTimeTracker));
    }

    /// <summary>
    /// Throws ResourceNotFoundException when the reader is gone or its report resource no longer
    /// exists. On success the report resource is extended by the lookup and the reader itself just
    /// after.
    /// </summary>
    private async Task<ForwardQueryReaderResourceContext> GetForwardQueryResourceContext(Guid queryId, CancellationToken cancellationToken) {
      var resourceKey = new ForwardQueryReaderResourceKey(queryId);
      var forwardQueryResource = await _forwardQueryReaderStorage.GetResource(resourceKey);
      if (forwardQueryResource is null) {
        logger.LogError("Forward query not found {ResourceKey}", queryId);
        throw new ResourceNotFoundException("Failed to export the report. The report data was not found.");
      }
      var forwardQueryResourceContext = forwardQueryResource.GetContext();
      await GetReportResourceContext(forwardQueryResourceContext.SessionId, forwardQueryResourceContext.ResourceId, forwardQueryResourceContext.NestedResourceId, cancellationToken);

      forwardQueryResource.Extend();
      return forwardQueryResourceContext;
    }

    /// <summary>
    /// Resolves the main resource by session and resource id, and then the nested one when an id is
    /// given. Either missing lookup throws ResourceNotFoundException.
    /// </summary>
    private async Task<ReportResourceContext> GetReportResourceContext(Guid sessionId, Guid resourceId, Guid nestedResourceId, CancellationToken cancellationToken) {
      var resourceKey = new ReportResourceCompositeKey(sessionId, resourceId);
      var mainResource = await _resourceStorage.GetResource(resourceKey);
      if (mainResource is null) {
        logger.LogError("Temporary table not found {ResourceKey}", resourceKey);
        throw new ResourceNotFoundException("Failed to generate the report. The report data was not found.");
      }

      // Guid.Empty means the main resource itself; any other id must match a nested resource.
      var resource = nestedResourceId != Guid.Empty ? mainResource.GetNestedResource(nestedResourceId) : mainResource;
      if (resource is null) {
        logger.LogError("Temporary table not found {ResourceKey}", resourceKey);
        throw new ResourceNotFoundException("Failed to generate the report. The report data was not found.");
      }

      var context = (ReportResourceContext)resource.GetContext();
      // Only contexts without SectionsReady wait for collection. A context created with
      // SectionsReady is returned at once, possibly before its tables are filled.
      if (context.SectionsReady == null) {
        await resource.WaitCollectedResource(logger, cancellationToken);
      }

      // The main resource is extended even when a nested one was requested, keeping the whole
      // composite alive.
      mainResource.Extend();
      return context;
    }

    /// <summary>
    /// Builds one context per data set with a unique table name and a chosen source type;
    /// parameters are passed through unchanged.
    /// </summary>
    private IReadOnlyDictionary<string, DataSetContext> GetDataSetContexts(Guid templateId, IDictionary<string, IReadOnlyCollection<KeyValuePair<string, string>>> dataSets) {
      var dataSetContexts = new Dictionary<string, DataSetContext>(dataSets.Count);
      foreach ((string key, var value) in dataSets) {
        var type = GetEntityTypeOrThrow(templateId, key);
        // A new name per call, so the same data set used by two resources gets two separate
        // tables.
        var entityName = $"tbl_{Guid.NewGuid():N}";
        // Only "dsData" of a template in CachedReportsSet is internal; for example, such a
        // template with "dsData" and "dsExtra" yields Internal and External.
        var sourceType = Common.Models.Constants.DatasetConstant.CachedReportsSet.Contains(templateId) && key.Equals("dsData")
          ? SourceType.Internal
          : SourceType.External;
        var context = new DataSetContext(key, entityName, type, sourceType, value);
        dataSetContexts.TryAdd(key, context);
      }

      return dataSetContexts;
    }

    /// <summary>
    /// Built once during type initialization; if building fails, the type cannot be used at all.
    /// </summary>
    private static readonly Dictionary<EntityKey, Type> DynamicTypes = LoadDynamicTypes();

    /// <summary>
    /// Scans the assembly holding ReportsEntityContext for types with ReportEntityAttribute. A
    /// duplicate report id and data set pair makes Add throw, and a malformed ReportId makes
    /// Guid.Parse throw.
    /// </summary>
    private static Dictionary<EntityKey, Type> LoadDynamicTypes() {
      var entities = typeof(ReportsEntityContext).Assembly
        .GetTypes()
        .Select(t => new { DataSetsAttribute = t.GetCustomAttribute<ReportEntityAttribute>(), Type = t })
        .Where(i => i.DataSetsAttribute is not null);
      var entityDict = new Dictionary<EntityKey, Type>();
      foreach (var entity in entities) {
        entityDict.Add(new(Guid.Parse(entity.DataSetsAttribute.ReportId), entity.DataSetsAttribute.DataSetName), entity.Type);
      }

      return entityDict;
    }

    /// <summary>
    /// The lookup needs an exact match on both parts, with case-sensitive data set names, because
    /// of the record struct's default equality.
    /// </summary>
    private static Type GetEntityTypeOrThrow(Guid templateUid, string dataSetName) {
      if (!DynamicTypes.TryGetValue(new EntityKey(templateUid, dataSetName), out var type)) {
        throw new InvalidOperationException($"Entity for templateUid={templateUid} dataSetName={dataSetName} not found");
      }

      return type;
    }

    /// <summary>
    /// The reader resource reuses the report's resource id under the reader storage, with no time
    /// tracker.
    /// </summary>
    private static Task<ICollectableResource<ForwardQueryReaderResourceContext>> CreateResource(Guid sessionId, Guid resourceId, Guid nestedResourceId,
      DataSetContext dataSetContext, DbContextOptions dbContextOptions, SortAndFindQuery query, ILogger logger) {
      var context = new ForwardQueryReaderResourceContext(sessionId, resourceId, nestedResourceId, dataSetContext, dbContextOptions, query, logger);
      return Task.FromResult<ICollectableResource<ForwardQueryReaderResourceContext>>(new CollectableResource<ForwardQueryReaderResourceContext>(sessionId, resourceId,
        InitializeForwardQuery, DisposeForwardQuery, context, null));
    }

    /// <summary>
    /// If initialization fails, the context is disposed before the exception is rethrown, so a
    /// partly opened reader does not stay around.
    /// </summary>
    private static async Task InitializeForwardQuery(ForwardQueryReaderResourceContext context, CancellationToken cancellationToken) {
      try {
        await context.InitializeAsync(cancellationToken);
      }
      catch {
        await context.DisposeAsync();
        throw;
      }
    }

    private static Task DisposeForwardQuery(ForwardQueryReaderResourceContext context, CancellationToken cancellationToken) {
      return context.DisposeAsync().AsTask();
    }

    /// <summary>
    /// Value equality over template id and data set name makes this usable as the dictionary key.
    /// </summary>
    private readonly record struct EntityKey(Guid TemplateUid, string DataSetName);
  }
}
