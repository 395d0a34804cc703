/*
 * Collector settings whose Id is a fixed value parsed once per type. The copy constructor leaves
 * all copying, including cloning the server state list, to CollectorSettingsBase.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

/// <summary>
/// Настройки сборщика данных для истории защиты рабочих нагрузок.
/// </summary>
public class WorkloadProtectionHistoryCollectorSettings : CollectorSettingsBase
{
    /// <summary>
    /// ReportName.Create maps this same value to the Workload Protection History collection task.
    /// </summary>
    private static readonly Guid DatasetUid = Guid.Parse("1805e89f-3e7f-445c-936e-ca284deda413");
    public WorkloadProtectionHistoryCollectorSettings()
    {
    }
    public WorkloadProtectionHistoryCollectorSettings(WorkloadProtectionHistoryCollectorSettings settings) : base(settings)
    {
    }
    public override Guid Id => DatasetUid;
}
