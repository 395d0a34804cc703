using System;

namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

/// <summary>
/// Настройки сборщика данных для биллинга бэкапа.
/// </summary>
public class BackupBillingCollectorSettings : CollectorSettingsBase
{
    /// <summary>
    /// Parsed on each access. It must match the Backup Billing uid in ReportName.
    /// </summary>
    public override Guid Id => Guid.Parse("db91537f-90c7-4e2e-9496-c4dc20a4c21a");
}
