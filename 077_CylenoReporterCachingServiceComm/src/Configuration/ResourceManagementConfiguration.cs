using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Конфигурация кэширования внешних ресурсов, таких как наборы данных. 
/// </summary>
public class ResourceManagementConfiguration
{
    /// <summary>
    /// Скользящее время хранения резервной копии набора данных.
    /// </summary>
    public TimeSpan? SlidingExpiration { get; set; }

    /// <summary>
    /// Абсолютное время хранения резервной копии набора данных.
    /// </summary>
    public TimeSpan? AbsoluteExpiration { get; set; }

    /// <summary>
    /// Период проверки устаревания резервных копий наборов данных.
    /// </summary>
    public TimeSpan? OutDateCheckPeriod { get; set; }

    /// <summary>
    /// Период повторных попыток записи событий в журнал Windows, в случае невозможности записать с первого раза.
    /// </summary>
    public TimeSpan? EventLogSaveRetryPeriod { get; set; }
}
