/*
 * Binds the shared CollectorSettingsBase columns to the job_history_collector_settings table.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings;

[Table("job_history_collector_settings")]
public class JobHistoryCollectorSettings : CollectorSettingsBase
{
}
