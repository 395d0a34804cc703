using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Настройки ограничения частоты запросов.
/// </summary>
public class ThrottlingSettings
{
    /// <summary>
    /// Список настроек ограничения частоты запросов для защищённых эндпоинтов.
    /// </summary>
    public List<EndpointThrottlingSettings> ProtectedEndpoints { get; set; }
}

/// <summary>
/// Настройки ограничения частоты запросов для эндпоинта.
/// </summary>
public class EndpointThrottlingSettings
{
    /// <summary>
    /// Путь к эндпоинту.
    /// </summary>
    public string EndpointPath { get; set; }

    /// <summary>
    /// Единица измерения интервала.
    /// </summary>
    public TimeSpan TimeUnit { get; set; }

    /// <summary>
    /// Количество запросов в единицу времени.
    /// </summary>
    public int MaxRequestsPerTimeUnit { get; set; }
}
