/*
 * Entity for reporter.DashboardWidgetLayout, giving one widget's position and size for a layout
 * type. X and Y map to the PositionX and PositionY columns. The DashboardWidget navigation is not
 * virtual, so lazy-loading proxies cannot override it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Reporter.Dashboards;

[Table("DashboardWidgetLayout", Schema = "reporter")]
public class DashboardWidgetLayout
{
    [Key]
    [Column(nameof(Id))]
    public int Id { get; set; }
    [Required]
    [Column("WidgetId")]
    public int WidgetId { get; set; }
    
    [Required]
    [Column("LayoutType")]
    public DashboardLayoutType LayoutType { get; set; }
    
    [Column("PositionX")]
    public int X { get; set; }
    
    [Column("PositionY")]
    public int Y { get; set; }
    
    [Column("Width")]
    public int Width { get; set; }
    
    [Column("Height")]
    public int Height { get; set; }
    
    public DashboardWidget DashboardWidget { get; set; } = null!;
}
