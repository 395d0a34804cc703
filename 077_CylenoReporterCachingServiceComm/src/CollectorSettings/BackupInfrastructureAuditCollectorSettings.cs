/*
 * Collector settings whose Id is a fixed value parsed once per type. The copy constructor leaves
 * all copying, including cloning the server state list, to CollectorSettingsBase.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

/// <summary>
/// Настройки сборщика данных для аудита бэкап инфраструктуры.
/// </summary>
public class BackupInfrastructureAuditCollectorSettings : CollectorSettingsBase
{
    /// <summary>
    /// ReportName.Create maps this same value to the Backup Infrastructure Audit collection task.
    /// </summary>
    private static readonly Guid DatasetUid = Guid.Parse("3e3667c9-3b92-46cf-ab03-a435d431379e");
    public BackupInfrastructureAuditCollectorSettings()
    {
    }
    public BackupInfrastructureAuditCollectorSettings(BackupInfrastructureAuditCollectorSettings settings) : base(settings)
    {
    }
    public override Guid Id => DatasetUid;
}
