/*
 * Binds the shared CollectorSettingsBase columns to the
 * backup_object_change_tracking_collector_settings table without adding columns.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings;

[Table("backup_object_change_tracking_collector_settings")]
public class BackupObjectChangeTrackingCollectorSettings : CollectorSettingsBase
{
}
