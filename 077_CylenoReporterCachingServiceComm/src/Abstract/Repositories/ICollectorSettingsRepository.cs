using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

/// <summary>
///     Provides operations for managing collector settings.
/// </summary>
public interface ICollectorSettingsRepository
{
    /// <summary>
    ///     Gets information about collectors collection.
    /// </summary>
    /// <param name="cancellationToken">A cancellation token to observe while waiting for the task to complete.</param>
    Task<IReadOnlyCollection<ICollectorSettings>> GetCollectingInfo(CancellationToken cancellationToken);

    /// <summary>
    ///     Gets settings of the specified collector type.
    /// </summary>
    /// <typeparam name="T">The type of the collector's settings.</typeparam>
    /// <param name="cancellationToken">A cancellation token to observe while waiting for the task to complete.</param>
    Task<T> GetCollectorSettings<T>(CancellationToken cancellationToken) where T : class, ICollectorSettings;

    /// <summary>
    ///     Saves the specified collector settings.
    /// </summary>
    /// <typeparam name="T">The type of the collector's settings.</typeparam>
    /// <param name="settings">An instance of the collector's settings.</param>
    /// <param name="cancellationToken">A cancellation token to observe while waiting for the task to complete.</param>
    Task SaveCollectorSettings<T>(T settings, CancellationToken cancellationToken) where T : ICollectorSettings;

    /// <summary>
    ///     Gets information about infrastructure collectors in a collection.
    /// </summary>
    /// <param name="cancellationToken">A cancellation token to observe while waiting for the task to complete.</param>
    Task<IReadOnlyCollection<IInfrastructureCollectorSettings>> GetInfrastructureCollectorInfo(CancellationToken cancellationToken);

    /// <summary>
    ///     Saves the specified infrastructure collector settings.
    /// </summary>
    /// <typeparam name="T">The type of the infrastructure collector's settings.</typeparam>
    /// <param name="settings">An instance of the infrastructure collector's settings.</param>
    /// <param name="cancellationToken">A cancellation token to observe while waiting for the task to complete.</param>
    Task SaveInfrastructureCollectorSettings<T>(T settings, CancellationToken cancellationToken) where T : IInfrastructureCollectorSettings;

    /// <summary>
    /// Records how long one data preparation for the given report took, feeding the averages read
    /// back below.
    /// </summary>
    Task SaveCollectorStatistics(Guid reportUid, TimeSpan dataPreparationTime, CancellationToken cancellationToken);

    /// <summary>
    /// Returns the recorded preparation durations for one report; an empty collection means none
    /// were saved yet, and the caller derives the average from them.
    /// </summary>
    Task<IReadOnlyCollection<TimeSpan>> GetCollectorAverageDataPreparationTime(Guid reportUid, CancellationToken cancellationToken);
}
