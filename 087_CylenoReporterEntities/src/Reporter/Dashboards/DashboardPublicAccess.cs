/*
 * Entity for reporter.DashboardPublicAccess: one row per Id that ties a user, a dashboard and an
 * access token id together with an Enabled switch. The User and Dashboard navigations are
 * initialized with null!, so they stay null until set or loaded.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Common;

namespace Cyleno.Reporter.Entities.Reporter.Dashboards;

[Table("DashboardPublicAccess", Schema = "reporter")]
public class DashboardPublicAccess
{
    [Key]
    [Column("Id")]
    public int Id { get; set; }

    [Required]
    [Column("UserId")]
    public int UserId { get; set; }

    [Required]
    [Column("DashboardId")]
    public int DashboardId { get; set; }

    [Required]
    [Column("AccessTokenId")]
    public int? AccessTokenId { get; set; }

    [Required]
    [Column("Enabled")]
    public bool Enabled { get; set; }
    
    public virtual CommonUser User { get; set; } = null!;
    public virtual Dashboard Dashboard { get; set; } = null!;
}
