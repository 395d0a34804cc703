/*
 * Binds the shared CollectorSettingsBase columns to the
 * backup_infrastructure_audit_collector_settings table, adding none.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings;

[Table("backup_infrastructure_audit_collector_settings")]
public class BackupInfrastructureAuditCollectorSettings : CollectorSettingsBase
{
}
