using System;

namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

/// <summary>
/// Настройки сборщика данных для истории заданий.
/// </summary>
public class JobHistoryCollectorSettings : CollectorSettingsBase
{
    /// <summary>
    /// Parsed on each access. It must match the Job History uid in ReportName.
    /// </summary>
    public override Guid Id => Guid.Parse("e5f36e2f-dc78-4418-b963-39f267db75d8");
}
