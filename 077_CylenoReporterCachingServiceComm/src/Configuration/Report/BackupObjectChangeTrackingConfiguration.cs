namespace Cyleno.Reporter.CachingService.Common.Models.Configuration.Report;

/// <summary>
/// Конфигурация сборщика данных для отслеживания изменений объектов бэкапа.
/// </summary>
public class BackupObjectChangeTrackingConfiguration : CollectingConfigurationBase
{
}
