/*
 * Groups a reporter Guid, collecting configuration, reporter client, repository factory, state
 * provider and logger into one immutable value.
 */
using Cyleno.Reporter.CachingService.Collector.Auxiliary;
using Cyleno.Reporter.CachingService.Collector.Jobs;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

using Microsoft.Extensions.Logging;

using System;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context
{
    /// <summary>
    /// As a positional record, its properties are init-only, equality compares each member with its
    /// default comparer, and deconstruction follows parameter order.
    /// </summary>
    internal record ReportDataCollectionJobContext(
        Guid ReporterUid,
        ReportCollectingConfiguration CollectingConfiguration,
        IReporterClient ReporterClient,
        IRepositoryFactory RepositoryFactory,
        ReporterStateProvider ReporterStateProvider,
        ILogger Logger
    );
}
