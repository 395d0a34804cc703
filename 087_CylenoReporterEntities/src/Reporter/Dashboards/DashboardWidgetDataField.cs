/*
 * Entity for reporter.DashboardWidgetDataField, naming one field of a widget along with a byte
 * field type and an aggregate function. FieldName and AggregateFunction are required and capped at
 * 340 and 100 characters; the class has no Key attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Dashboards;

[Table("DashboardWidgetDataField", Schema = "reporter")]
public class DashboardWidgetDataField
{
    [Column("DashboardWidget")]
    public int DashboardWidgetId { get; set; }

    [Column("FieldType")]
    public byte FieldType { get; set; }

    [Required]
    [Column("FieldName")]
    [StringLength(340)]
    public string FieldName { get; set; } = null!;

    [Required]
    [Column("AggregateFunction")]
    [StringLength(100)]
    public string AggregateFunction { get; set; } = null!;
    
    public virtual DashboardWidget DashboardWidget { get; set; } = null!;
}
