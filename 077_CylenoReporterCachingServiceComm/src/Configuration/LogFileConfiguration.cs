namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Конфигурация файлов логов.
/// </summary>
public class LogFileConfiguration
{
    /// <summary>
    /// Уровень логгирования.
    /// </summary>
    public string LogLevel { get; set; }

    /// <summary>
    /// Максимальный размер файла журнала событий.
    /// </summary>
    public long? LogFileSizeLimitBytes { get; set; }

    /// <summary>
    /// Максимальное число файлов журнала событий.
    /// </summary>
    public int? LogFilesCountLimit { get; set; }

    /// <summary>
    /// Максимальное число архивов журнала событий.
    /// </summary>
    public int? LogArchivesCountLimit { get; set; }
}
