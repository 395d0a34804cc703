using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

/// <summary>
///     Interface for data collector settings.
/// </summary>
public interface ICollectorSettings
{
    /// <summary>
    ///     Gets the unique identifier for the data collector task.
    /// </summary>
    Guid Id { get; }

    /// <summary>
    ///     Gets or sets the start time of the collection task.
    /// </summary>
    DateTime StartTime { get; }

    /// <summary>
    ///     Gets or sets the end time of the collection task.
    /// </summary>
    DateTime EndTime { get; }

    /// <summary>
    ///     Gets or sets the timestamp threshold for the collection task.
    /// </summary>
    DateTime? TimestampThreshold { get; set; }

    /// <summary>
    ///     Gets or sets the next timestamp threshold for the collection task.
    /// </summary>
    DateTime? NextTimestampThreshold { get; set; }
    
    /// <summary>
    ///     Gets or sets the current collecting state of the collection task.
    /// </summary>
    ECollectingState CollectingState { get; }
    
    /// <summary>
    /// Gets or sets the mode in which the collection task is running.
    /// </summary>
    ECollectorMode CollectorMode { get; set; }
    
    /// <summary>
    /// Gets the failure information for the collection task if it has failed.
    /// </summary>
    string FailInfo { get; }

    /// <summary>
    /// Set when a scheduled run did not do its work, so that run is not read as a real collect.
    /// </summary>
    bool ExecutionSkipped { get; set; }

    /// <summary>
    ///     Gets the collection of server collectors associated with the collection task.
    /// </summary>
    IReadOnlyCollection<IServerState> ServerStates { get; }

}

/// <summary>
///     Interface for infrastructure collector.
/// </summary>
public interface IInfrastructureCollectorSettings
{
    /// <summary>
    ///     Gets the infrastructure collector type.
    /// </summary>
    EInfrastructureType InfrastructureType { get; }
}
