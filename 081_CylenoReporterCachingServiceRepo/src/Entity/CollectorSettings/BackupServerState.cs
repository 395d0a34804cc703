/*
 * Records the collecting state of one server within one report for a reporter, stored in
 * backup_server_state. CollectorSettingsBase keeps these rows in its unmapped ServerStates list
 * and exposes them as IServerState.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Repository.Entity.Reports;

namespace Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings;

[Table("backup_server_state")]
public class BackupServerState : IReporterEntity, IServerState
{
    [Column("reporter_uid")]
    public Guid ReporterUid { get; set; }

    [Column("report_id")]
    public Guid ReportId { get; set; }

    [Column("server_id")]
    public long ServerID { get; set; }

    [Column("state")]
    public EServerCollectingState State { get; set; }
}
