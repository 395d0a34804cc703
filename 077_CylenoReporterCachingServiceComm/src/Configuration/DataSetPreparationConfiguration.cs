using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Конфигурация подготовки наборов данных.
/// </summary>
public class DataSetPreparationConfiguration
{
    /// <summary>
    /// Максимальное число одновременных обработчиков данных.
    /// </summary>
    public int ConcurrencyLimit { get; set; }

    /// <summary>
    /// Максимальное число объектов, которое может быть запрошено у модуля.
    /// </summary>
    public int ReadBatchSize { get; set; }

    /// <summary>
    /// Максимальное число объектов для записи в базу за одну транзакцию.
    /// </summary>
    public int DbWriteBatchSize { get; set; }

    /// <summary>
    /// Число одновременно получаемых наборов данных от модуля.
    /// </summary>
    public int ParallelStreams { get; set; }

    /// <summary>
    /// Интервал опроса статуса синхронизации на стороне репортера.
    /// </summary>
    public TimeSpan ReporterTaskPollingRate { get; set; }

    /// <summary>
    /// Интервал на общее время ожидания ответа от репортера.
    /// </summary>
    public TimeSpan ReporterDataRequestTimeout { get; set; }

    /// <summary>
    /// Значение по умолчанию.
    /// </summary>
    public static DataSetPreparationConfiguration Default => new()
    {
        ConcurrencyLimit = int.MaxValue,
        ReadBatchSize = 1000,
        DbWriteBatchSize = 10000,
        ParallelStreams = 10,
        ReporterTaskPollingRate = TimeSpan.FromSeconds(5),
        ReporterDataRequestTimeout = TimeSpan.FromDays(1)
    };
}
