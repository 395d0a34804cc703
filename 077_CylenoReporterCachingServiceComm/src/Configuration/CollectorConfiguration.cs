using System;
using Cyleno.Reporter.CachingService.Common.Models.Configuration.Report;

namespace Cyleno.Reporter.CachingService.Common.Models.Configuration;

/// <summary>
/// Конфигурация сборщика данных.
/// </summary>
public class CollectorConfiguration : CollectingConfigurationBase
{
    /// <summary>
    /// Интервал срабатывания конечного автомата.
    /// </summary>
    public TimeSpan WorkflowInterval { get; set; }

    /// <summary>
    /// Максимальное число одновременных сборщиков данных.
    /// </summary>
    public int ConcurrencyLimit { get; set; }

    /// <summary>
    /// Конфигурация сборщика данных для истории защиты рабочих нагрузок.
    /// </summary>
    public WorkloadProtectionHistoryConfiguration? WorkloadProtectionHistory { get; set; }

    /// <summary>
    /// Конфигурация сборщика данных для аудита бэкап инфраструктуры.
    /// </summary>
    public BackupInfrastructureAuditConfiguration? BackupInfrastructureAudit { get; set; }

    /// <summary>
    /// Конфигурация сборщика данных для отслеживания изменений объектов бэкапа.
    /// </summary>
    public BackupObjectChangeTrackingConfiguration? BackupObjectChangeTracking { get; set; }

    /// <summary>
    /// Конфигурация сборщика данных для истории заданий.
    /// </summary>
    public JobHistoryConfiguration? JobHistory { get; set; }

    /// <summary>
    /// Конфигурация сборщика данных для биллинга бэкапа.
    /// </summary>
    public BackupBillingConfiguration? BackupBilling { get; set; }

    /// <summary>
    /// Конфигурация сборщика данных для инфраструктуры отчетов (бизнес представления, шаблоны).
    /// </summary>
    public ReportInfrastructureCollectingConfiguration? ReportInfrastructure { get; set; }
}
