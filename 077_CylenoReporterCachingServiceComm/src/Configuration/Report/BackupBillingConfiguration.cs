namespace Cyleno.Reporter.CachingService.Common.Models.Configuration.Report;

/// <summary>
/// Конфигурация сборщика данных для биллинга бэкапа.
/// </summary>
public class BackupBillingConfiguration : CollectingConfigurationBase
{
}
