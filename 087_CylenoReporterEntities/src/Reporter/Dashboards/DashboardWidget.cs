/*
 * Entity for reporter.DashboardWidget: one widget on a dashboard, with an Id the database
 * generates as an identity. It refers to its dashboard, and optionally to an extension widget, a
 * report and a user, through int columns named differently from their properties. The constructor
 * starts the data field, parameter value and layout collections empty, so a new widget can be
 * filled without null checks. Deleted is a nullable datetime column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Reports;

namespace Cyleno.Reporter.Entities.Reporter.Dashboards;

[Table("DashboardWidget", Schema = "reporter")]
public class DashboardWidget
{
    public DashboardWidget()
    {
        DashboardWidgetDataFields = new HashSet<DashboardWidgetDataField>();
        DashboardWidgetParameterValues = new HashSet<DashboardWidgetParameterValue>();
        DashboardWidgetLayouts = new HashSet<DashboardWidgetLayout>();
    }

    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Column("ID")]
    public int Id { get; set; }

    /// <summary>
    /// The column is named Dashboard while the property is DashboardId; the Column attribute lets
    /// both EF and DataMapperTypeBuilder match the database name.
    /// </summary>
    [Column("Dashboard")]
    public int DashboardId { get; set; }

    [Column("ExtensionItemWidget")]
    public int? ExtensionItemWidgetId { get; set; }

    [Column("Caption")]
    public string? Caption { get; set; }

    [Column("User")]
    public int? UserId { get; set; }

    [Column("Report")]
    public int? ReportId { get; set; }

    [Column("ReportIsCustom")]
    public bool? ReportIsCustom { get; set; }

    [Column("ReportDatasource")]
    public string? ReportDatasource { get; set; }

    [Column("Deleted", TypeName = "datetime")]
    public DateTime? Deleted { get; set; }

    public virtual Dashboard Dashboard { get; set; } = null!;
    public virtual ExtensionItemWidget? ExtensionItemWidget { get; set; }
    public virtual RsReport? Report { get; set; }
    public virtual CommonUser? User { get; set; }
    public virtual ICollection<DashboardWidgetDataField> DashboardWidgetDataFields { get; set; }
    public virtual ICollection<DashboardWidgetParameterValue> DashboardWidgetParameterValues { get; set; }
    public virtual ICollection<DashboardWidgetLayout> DashboardWidgetLayouts { get; set; }
}
