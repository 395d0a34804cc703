/*
 * Maps monitor.RestFailoverPlanJobsView with one failover plan job per row, and its column names
 * match the property names.
 */
namespace Cyleno.Reporter.Entities.Monitor.Backup;

using System.ComponentModel.DataAnnotations.Schema;

[Table("RestFailoverPlanJobsView", Schema = "monitor")]
public class RestFailoverPlanJobs
{   
    [Column("FailoverPlanJobUid")]                     
    public Guid FailoverPlanJobUid { get; set; }
    [Column("BackupServerId")]                     
    public long BackupServerId { get; set; }
    [Column("Name")]                     
    public string Name { get; set; }           
    [Column("Description")]                     
    public string Description { get; set; }
    [Column("LastRun")]
    public DateTime? LastRun { get; set; }
    /// <summary>
    /// The only renamed column: FailoverPlanState is exposed as Status and kept as a raw int.
    /// </summary>
    [Column("FailoverPlanState")]                     
    public int Status { get; set; }
    [Column("LicenseBehaviour")]                     
    public int LicenseBehaviour { get; set; }
}
