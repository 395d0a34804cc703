/*
 * Binds the shared CollectorSettingsBase columns to the backup_billing_collector_settings table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings;

[Table("backup_billing_collector_settings")]
public class BackupBillingCollectorSettings : CollectorSettingsBase
{
}
