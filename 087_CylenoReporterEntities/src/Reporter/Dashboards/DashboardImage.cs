/*
 * Entity for reporter.DashboardImage, keyed by the ResourceLibrary column and pointing to one
 * ResourceLibrary record, with two separate collections of Dashboard. The constructor starts both
 * collections as empty sets so they can be added to before loading. Custom is marked Required
 * although its type is bool?.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.Resources;

namespace Cyleno.Reporter.Entities.Reporter.Dashboards;

[Table("DashboardImage", Schema = "reporter")]
public class DashboardImage
{
    public DashboardImage()
    {
        DashboardDashboardImageHovers = new HashSet<Dashboard>();
        DashboardDashboardImages = new HashSet<Dashboard>();
    }

    [Key]
    [Column("ResourceLibrary")]
    public int ResourceLibraryId { get; set; }

    [Required]
    [Column("Custom")]
    public bool? Custom { get; set; }

    public virtual ResourceLibrary ResourceLibrary { get; set; } = null!;
    public virtual ICollection<Dashboard> DashboardDashboardImageHovers { get; set; }
    public virtual ICollection<Dashboard> DashboardDashboardImages { get; set; }
}
