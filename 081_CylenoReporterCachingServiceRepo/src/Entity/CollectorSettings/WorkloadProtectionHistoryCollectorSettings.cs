/*
 * Binds the shared CollectorSettingsBase columns to the
 * workload_protection_history_collector_settings table, adding none.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings;

[Table("workload_protection_history_collector_settings")]
public class WorkloadProtectionHistoryCollectorSettings : CollectorSettingsBase
{
}
