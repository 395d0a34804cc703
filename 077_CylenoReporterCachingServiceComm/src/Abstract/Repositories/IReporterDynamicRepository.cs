using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Reports;
using Cyleno.Reporter.SortAndFind.Abstractions;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

/// <summary>
/// Handler provides access to Reporter Dynamic Resource data
/// </summary>
public interface IReporterDynamicRepository
{
    /// <summary>
    /// Creates a temp table, executes command and stores the data in a temp table
    /// </summary>
    Task CreateCompositeReportResource(
        Guid sessionId,
        Guid resourceId,
        Guid templateId,
        IReadOnlyCollection<CreateNestedReportResourceDto> createNestedReportResourceDtos,
        IExternalDataSetSource externalDataSetSource,
        ITempTableNotificationAcceptor tempTableCreationNotificationAcceptor,
        CancellationToken cancellationToken);

    /// <summary>
    /// Creates a temp table, executes command and stores the data in a temp table
    /// </summary>
    Task CreateReportResource(
        Guid sessionId,
        Guid resourceId,
        Guid templateId,
        IDictionary<string, IReadOnlyCollection<KeyValuePair<string, string >>> dataSets,
        IExternalDataSetSource resourceDataCallback,
        ITempTableNotificationAcceptor tempTableCreationNotificationAcceptor,
        CancellationToken cancellationToken);

    /// <summary>
    ///  Create a persistent IQueryable requested dataset
    /// </summary>
    Task<IQueryable> GetResourceQuery(Guid sessionId, Guid resourceId, Guid nestedResourceId, string dataSetName, CancellationToken cancellationToken);

    /// <summary>
    ///  Create persistent query with query as forward only cursor
    /// </summary>
    /// <param name="resourceId">Reporter Dynamic Resource ID</param>
    Task<Guid> CreateForwardQuery(Guid sessionId, Guid resourceId, Guid nestedResourceId, string dataSetName, SortAndFindQuery query, CancellationToken cancellationToken);

    /// <summary>
    ///  Gets rows from query
    /// </summary>
    /// <param name="queryId">Persistent query action id</param>
    /// <param name="batch">Batch width to fetch</param>
    Task<IReadOnlyCollection<object>> ReadForwardQuery(Guid queryId, int batch, CancellationToken cancellationToken);

    /// <summary>
    ///  Release persistent query
    /// </summary>
    Task ReleaseForwardQuery(Guid queryId, CancellationToken cancellationToken);

    /// <summary>
    /// Deletes resource by scope
    /// </summary>
    Task DeleteResourceScopeAsync(Guid scopeId);

    /// <summary>
    /// Deletes resource
    /// </summary>
    Task DeleteAsync(Guid resourceId);

    /// <summary>
    /// Extends resource lifetime
    /// </summary>
    /// <returns>True if resource exists; otherwise false</returns>
    bool ExtendLifeTime(Guid resourceId);

    /// <summary>
    /// Checks if resource physically exists
    /// </summary>
    /// <returns>True if resource exists; otherwise false</returns>
    bool ResourceExists(Guid resourceId);
}
