namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Внешние настройки приложения.
/// </summary>
public class Settings
{
    /// <summary>
    /// Конфигурация базы данных.
    /// </summary>
    public DatabaseConfiguration Database { get; set; }

    /// <summary>
    /// Конфигурация подготовки наборов данных.
    /// </summary>
    public DataSetPreparationConfiguration DataSetPreparation { get; set; }

    /// <summary>
    /// Конфигурация сборщика данных.
    /// </summary>
    public CollectorConfiguration Collector { get; set; }

    /// <summary>
    /// Конфигурация хоста WebApi.
    /// </summary>
    public WebApiHostConfiguration WebApiHost { get; set; }

    /// <summary>
    /// Конфигурация авторизации.
    /// </summary>
    public AuthorizationConfiguration Authorization { get; set; }

    /// <summary>
    /// Конфигурация логгирования.
    /// </summary>
    public LoggingConfiguration Logging { get; set; }

    /// <summary>
    /// Конфигурация клиента для взаимодействия с репортером.
    /// </summary>
    public ReporterClientConfiguration ReporterClient { get; set; }

    /// <summary>
    /// Конфигурация резервных копий наборов данных.
    /// </summary>
    public ResourceManagementConfiguration ResourceManagement { get; set; }

    /// <summary>
    /// Конфигурация асинхронной обработки наборов данных.
    /// </summary>
    public AsyncTaskManagementConfiguration AsyncTaskManagement { get; set; }
}
