namespace Cyleno.Reporter.CachingService.Common.Models.Configuration.Report;

/// <summary>
/// Конфигурация сборщика данных для истории заданий.
/// </summary>
public class JobHistoryConfiguration : CollectingConfigurationBase
{
}
