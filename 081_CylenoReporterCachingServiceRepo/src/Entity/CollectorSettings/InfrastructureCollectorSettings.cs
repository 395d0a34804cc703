/*
 * Stores which infrastructure type a reporter's collector targets, in
 * infrastructure_collector_settings. Unlike the other settings entities it does not derive from
 * CollectorSettingsBase, so it has no time window, thresholds, collecting state or server states.
 */
using Cyleno.Reporter.CachingService.Repository.Entity.Reports;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;

namespace Cyleno.Reporter.CachingService.Repository.Entity.CollectorSettings;

[Table("infrastructure_collector_settings")]
public class InfrastructureCollectorSettings : IReporterEntity, IInfrastructureCollectorSettings
{
    [DataMember(Name = "reporter_uid")]
    [Column("reporter_uid")]
    public Guid ReporterUid { get; set; }
    [DataMember(Name = "infrastructure_type")]
    [Column("infrastructure_type")]
    public EInfrastructureType InfrastructureType { get; set; }
}
