using System;

namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Конфигурация клиента для взаимодействия с репортером.
/// </summary>
public class ReporterClientConfiguration
{
    /// <summary>
    /// Таймаут обработки запроса на уровне клиента.
    /// </summary>
    public TimeSpan HttpClientTimeout { get; set; }

    /// <summary>
    /// Таймаут запросов по умолчанию.
    /// </summary>
    public TimeSpan DefaultRequestTimeout { get; set; }

    /// <summary>
    /// Таймаут на получение набора данных.
    /// </summary>
    public TimeSpan GetDataSetRequestTimeout { get; set; }

    /// <summary>
    /// Значение по умолчанию.
    /// </summary>
    public static ReporterClientConfiguration Default => new()
    {
        HttpClientTimeout = TimeSpan.FromHours(1),
        DefaultRequestTimeout = TimeSpan.FromMinutes(1),
        GetDataSetRequestTimeout = TimeSpan.FromHours(1)
    };
}
