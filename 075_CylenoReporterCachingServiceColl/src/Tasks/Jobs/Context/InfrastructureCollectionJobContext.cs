/*
 * Groups a reporter Guid with the collecting configuration, reporter client, repository factory,
 * context repository and logger into one immutable value.
 */
using Cyleno.Reporter.CachingService.Collector.Auxiliary;
using Cyleno.Reporter.CachingService.Collector.Jobs;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

using Microsoft.Extensions.Logging;

using System;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;

/// <summary>
/// Unlike the other two job contexts, this one carries a ReporterContextRepository rather than a
/// ReporterStateProvider.
/// </summary>
internal record InfrastructureCollectionJobContext(
    Guid ReporterUid,
    ReportCollectingConfiguration CollectingConfiguration,
    IReporterClient ReporterClient,
    IRepositoryFactory RepositoryFactory,
    ReporterContextRepository ContextRepository,
    ILogger Logger
);
