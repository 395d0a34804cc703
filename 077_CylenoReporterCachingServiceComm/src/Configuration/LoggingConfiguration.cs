namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Конфигурация логгирования.
/// </summary>
public class LoggingConfiguration
{
    /// <summary>
    /// Конфигурация журнала событий.
    /// </summary>
    public LogFileConfiguration LogFiles { get; set; }
}
