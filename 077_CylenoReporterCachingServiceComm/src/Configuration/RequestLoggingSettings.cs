using System.Collections.Generic;

namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Настройки логгирования запросов.
/// </summary>
public class RequestLoggingSettings
{
    /// <summary>
    /// Флаг, сообщающий о необходимости логгирования ответов.
    /// </summary>
    public bool NeedLogResponse { get; set; }

    /// <summary>
    /// Пути эндпоинтов с подробным логгированием.
    /// </summary>
    public List<string> HighDetailedEndpoints { get; set; }

    /// <summary>
    /// Пути эндпоинтов, игнорирующихся при логгировании запросов.
    /// </summary>
    public List<string> IgnoredEndpoints { get; set; }

    /// <summary>
    /// Пути эндпоинтов, при логгировании которых будут игнорироваться параметры маршрута.
    /// </summary>
    public List<string> EndpointsWithNotLoggedParameters { get; set; }
}
