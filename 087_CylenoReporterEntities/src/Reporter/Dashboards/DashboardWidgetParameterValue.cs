/*
 * Entity for reporter.DashboardWidgetParameterValue, storing the value a widget gives one
 * extension item parameter. It holds the widget and parameter ids, neither marked Key, a required
 * Value and an optional AdditionalValue, plus navigations to both parents.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.Extensions;

namespace Cyleno.Reporter.Entities.Reporter.Dashboards;

[Table("DashboardWidgetParameterValue", Schema = "reporter")]
public class DashboardWidgetParameterValue
{
    [Column("DashboardWidget")]
    public int DashboardWidgetId { get; set; }

    [Column("ExtensionItemParameter")]
    public int ExtensionItemParameterId { get; set; }

    [Required]
    [Column("Value")]
    public string Value { get; set; } = null!;

    [Column("AdditionalValue")]
    public string? AdditionalValue { get; set; }
    
    public virtual DashboardWidget DashboardWidget { get; set; } = null!;
    public virtual ExtensionItemParameter ExtensionItemParameter { get; set; } = null!;
}
