namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Конфигурация сборщика данных для модели данных отчетов.
/// </summary>
public class ReportInfrastructureCollectingConfiguration : CollectingConfigurationBase
{
}
