using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Конфигурация сборщика данных.
/// </summary>
public abstract class CollectingConfigurationBase
{
    /// <summary>
    /// Частота запуска сборщика данных.
    /// Является переопределением общего интервала запуска сборщика.
    /// </summary>
    public TimeSpan? ScheduleInterval { get; set; }

    /// <summary>
    /// Частота запуска сборщика данных в случае, когда запуск был пропущен.
    /// </summary>
    public TimeSpan? ScheduleIntervalOnSkippedExecution { get; set; }

    /// <summary>
    /// Тонкая настройка интервала между запусками сборщиков.
    /// </summary>
    public ScheduleIntervalFineTuningItem[] ScheduleIntervalFineTuning { get; set; }

    /// <summary>
    /// Перекрытие интервалов при сборе данных.
    /// </summary>
    public TimeSpan? IntervalCollectOverlap { get; set; }

    /// <summary>
    /// Максимальное число объектов, которое может быть запрошено у модуля.
    /// </summary>
    public int? CollectBatchSize { get; set; }

    /// <summary>
    /// Максимальное число объектов для записи в базу за одну транзакцию.
    /// </summary>
    public int? DbWriteBatchSize { get; set; }

    /// <summary>
    /// Число одновременно получаемых наборов данных от модуля.
    /// </summary>
    public int? ParallelStreams { get; set; }

    /// <summary>
    /// Интервал опроса статуса синхронизации на стороне репортера.
    /// </summary>
    public TimeSpan? ReporterTaskPollingRate { get; set; }

    /// <summary>
    /// Интервал сдвига сбора инфраструктур относительно других источников.
    /// </summary>
    public TimeSpan? InitialCollectShiftInterval { get; set; }

    /// <summary>
    /// Интервал на общее время ожидания ответа от репортера.
    /// </summary>
    public TimeSpan? ReporterDataRequestTimeout { get; set; }
}

/// <summary>
/// Конфигурация точки тонкой настройки интервала между запусками сборщиков.
/// </summary>
public class ScheduleIntervalFineTuningItem
{
    /// <summary>
    /// Время данных, попадающих в отчет.
    /// </summary>
    public TimeSpan DataPreparationTime { get; set; }

    /// <summary>
    /// Значение интервала.
    /// </summary>
    public TimeSpan IntervalValue { get; set; }
}
