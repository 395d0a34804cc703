using System;
using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

/// <summary>
///     Defines factory methods to create repository instances
/// </summary>
public interface IRepositoryFactory
{
    /// <summary>
    ///     Creates DatasetRepository instance
    /// </summary>
    /// <param name="reporterUid">Reporter instance Id</param>
    /// <returns>IDataSetListRepository instance</returns>
    DisposableObject<IDataSetRepository> CreateDataSetRepository(Guid reporterUid, ILogger logger = null);

    /// <summary>
    ///     Creates CollectorSettingsRepository instance
    /// </summary>
    /// <param name="reporterUid">Reporter instance Id</param>
    /// <returns>CollectorSettingsRepository instance</returns>
    DisposableObject<ICollectorSettingsRepository> CreateCollectorSettingsRepository(Guid reporterUid);

    /// <summary>
    ///     Creates LongtermDynamicRepository instance
    /// </summary>
    /// <param name="externalLogger">External logger</param>
    /// <returns>LongtermDynamicRepository</returns>
    DisposableObject<IReporterDynamicRepository> CreateReporterDynamicRepository(ILogger externalLogger = null);

    /// <summary>
    ///     Creates EventLogRepository instance
    /// </summary>
    /// <returns>EventLogRepository</returns>
    public DisposableObject<IEventLogRepository> CreateEventLogRepository();
}
