using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Конфигурация асинхронной обработки задач.
/// </summary>
public class AsyncTaskManagementConfiguration
{
    /// <summary>
    /// Абсолютное время хранения задачи.
    /// </summary>
    public TimeSpan AbsoluteExpiration { get; set; }

    /// <summary>
    /// Период проверки устаревания задач.
    /// </summary>
    public TimeSpan OutDateCheckPeriod { get; set; }

    /// <summary>
    /// Значение по умолчанию.
    /// </summary>
    public static AsyncTaskManagementConfiguration Default => new()
    {
        AbsoluteExpiration = TimeSpan.FromDays(1),
        OutDateCheckPeriod = TimeSpan.FromMinutes(5)
    };
}
