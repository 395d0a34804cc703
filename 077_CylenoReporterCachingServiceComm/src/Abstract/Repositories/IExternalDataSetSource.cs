using System;
using System.Collections.Generic;
using System.Threading;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

/// <summary>
///     Defines access to external datasets
/// </summary>
public interface IExternalDataSetSource
{
    /// <summary>
    ///     Tracks sections ready
    /// </summary>
    IReadOnlyCollection<int> SectionsReady { get; }

    /// <summary>
    ///     Provide data from datasource
    /// </summary>
    /// <param name="dataType">Data type for caching purpose</param>
    /// <param name="parentResourceId">Datasource resource identifier</param>
    /// <param name="nestedResourceId">Nested resource identifier</param>
    /// <param name="templateId">Template identifier</param>
    /// <param name="dataSetName">Dataset name</param>
    /// <param name="parameters">Dataset parameters</param>
    /// <param name="cancellationToken">Cancellation token</param>
    IAsyncEnumerable<IReadOnlyCollection<object>> GetData(
        Type dataType,
        Guid parentResourceId,
        Guid nestedResourceId,
        Guid templateId,
        string dataSetName,
        IReadOnlyCollection<KeyValuePair<string, string>> parameters,
        CancellationToken cancellationToken);
}
