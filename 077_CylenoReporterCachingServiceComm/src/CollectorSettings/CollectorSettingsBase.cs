using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

/// <summary>
/// Базовый класс для настроек сборщиков данных.
/// </summary>
public abstract class CollectorSettingsBase : ICollectorSettings
{
    /// <summary>
    /// ServerStates starts empty, so it is never null.
    /// </summary>
    public CollectorSettingsBase()
    {
        ServerStates = new List<ServerState>();
    }

    /// <summary>
    /// A null source yields StartTime and EndTime of DateTime.MinValue and NotCollected.
    /// NextTimestampThreshold, CollectorMode and ExecutionSkipped are not copied and keep their
    /// defaults.
    /// </summary>
    public CollectorSettingsBase(CollectorSettingsBase settings)
    {
        TimestampThreshold = settings?.TimestampThreshold;
        StartTime = settings?.StartTime ?? DateTime.MinValue;
        EndTime = settings?.EndTime ?? DateTime.MinValue;
        CollectingState = settings?.CollectingState ?? ECollectingState.NotCollected;
        FailInfo = settings?.FailInfo;
        List<ServerState>? settingsServerStates = settings?.ServerStates;

        // A new list, so adding or removing items in the copy leaves the source list unchanged.
        // ServerState items are classes and stay shared between both.
        ServerStates = settingsServerStates != null
            ? new List<ServerState>(settingsServerStates)
            : new List<ServerState>();
    }

    public abstract Guid Id { get; }

    /// <summary>
    /// Время начала сбора данных.
    /// </summary>
    public DateTime StartTime { get; set; }

    /// <summary>
    /// Время окончания сбора данных.
    /// </summary>
    public DateTime EndTime { get; set; }

    /// <summary>
    /// Порог следующего временного диапазона для сбора данных.
    /// </summary>
    public DateTime? TimestampThreshold { get; set; }

    /// <summary>
    /// Следующий порог временной метки.
    /// </summary>
    public DateTime? NextTimestampThreshold { get; set; }

    /// <summary>
    /// Состояние сбора данных.
    /// </summary>
    public ECollectingState CollectingState { get; set; }

    /// <summary>
    /// Режим работы сборщика.
    /// </summary>
    public ECollectorMode CollectorMode { get; set; }

    /// <summary>
    /// Информация об ошибке сбора данных.
    /// </summary>
    public string? FailInfo { get; set; }

    /// <summary>
    /// Признак того, что сбор данных был пропущен.
    /// </summary>
    public bool ExecutionSkipped { get; set; }
    public List<ServerState> ServerStates { get; }
    
    /// <summary>
    /// A read-only view over the same list, so later changes to ServerStates show through it.
    /// </summary>
    IReadOnlyCollection<IServerState> ICollectorSettings.ServerStates => ServerStates.AsReadOnly();
}
