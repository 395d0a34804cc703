namespace Cyleno.Reporter.CachingService.Common.Models.Configuration.Report;

/// <summary>
/// Конфигурация сборщика данных для аудита бэкап инфраструктуры.
/// </summary>
public class BackupInfrastructureAuditConfiguration : CollectingConfigurationBase
{
}
