/*
 * Groups a reporter Guid, reporter client, repository factory, state provider and logger into one
 * immutable value.
 */
using Cyleno.Reporter.CachingService.Collector.Auxiliary;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

using Microsoft.Extensions.Logging;

using System;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;

/// <summary>
/// Carries no collecting configuration, unlike the two collection contexts.
/// </summary>
internal record ReportDataCleanupJobContext(
    Guid ReporterUid,
    IReporterClient ReporterClient,
    IRepositoryFactory RepositoryFactory,
    ReporterStateProvider ReporterStateProvider,
    ILogger Logger
);
