namespace Cyleno.Reporter.CachingService.Common.Models.Configuration.Report;

/// <summary>
/// Конфигурация сборщика данных для истории защиты рабочих нагрузок.
/// </summary>
public class WorkloadProtectionHistoryConfiguration : CollectingConfigurationBase
{
}
