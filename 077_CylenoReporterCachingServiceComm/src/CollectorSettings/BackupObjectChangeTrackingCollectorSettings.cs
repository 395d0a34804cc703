/*
 * Collector settings whose Id is a fixed value parsed once per type. The copy constructor leaves
 * all copying, including cloning the server state list, to CollectorSettingsBase.
 */
using System;

namespace Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

/// <summary>
/// Настройки сборщика данных для отслеживания изменений объектов бэкапа.
/// </summary>
public class BackupObjectChangeTrackingCollectorSettings : CollectorSettingsBase
{
    /// <summary>
    /// ReportName.Create maps this same value to the Backup Objects Change Tracking collection
    /// task.
    /// </summary>
    private static readonly Guid DatasetUid = Guid.Parse("3589f9ee-09c0-4b57-9d04-a0989ff3a959");
    public BackupObjectChangeTrackingCollectorSettings()
    {
    }
    public BackupObjectChangeTrackingCollectorSettings(BackupObjectChangeTrackingCollectorSettings settings) : base(settings)
    {
    }
    public override Guid Id => DatasetUid;
}
