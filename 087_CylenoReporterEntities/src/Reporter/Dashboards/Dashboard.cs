#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Reporter.Dashboards;

/// <summary>
/// Represents a dashboard in the Cyleno.Reporter system.
/// This class is mapped to the "Dashboard" table in the "reporter" schema.
/// A dashboard is a container for visualizing data using reports and widgets.
/// </summary>
[Table("Dashboard", Schema = "reporter")]
public class Dashboard
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Dashboard"/> class.
    /// </summary>
    public Dashboard()
    {
        // The collections start empty, and the color defaults to "#2D3136". That value is 7
        // characters, within the 10-character limit on DashboardColor.
        DashboardWidgets = new HashSet<DashboardWidget>();
        ReportingTasks = new HashSet<TaskContainerReportingDashboard>();
        // Only applies to instances created with new. Entities loaded by EF Core get the stored
        // value instead, including null.
        DashboardColor = "#2D3136";
    }

    /// <summary>
    /// Gets or sets the unique identifier of the dashboard.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Column("ID")]
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the user name of the dashboard's author.
    /// </summary>
    [Required]
    [Column("Author")]
    [StringLength(500)]
    public string Author { get; set; } = null!;

    /// <summary>
    /// Gets or sets the description of the dashboard.
    /// </summary>
    [Column("Config")]
    public string? Description { get; set; }

    /// <summary>
    /// Gets or sets the name of the dashboard.
    /// </summary>
    [Column("Name")]
    [StringLength(255)]
    public string? Name { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this dashboard is marked as deleted.
    /// A null value indicates that the dashboard is not deleted.
    /// </summary>
    [Column("Deleted", TypeName = "datetime")]
    public DateTime? Deleted { get; set; }

    /// <summary>
    /// Gets or sets the display position of the dashboard in the UI.
    /// </summary>
    [Column("Position")]
    public int Position { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the image associated with the dashboard.
    /// </summary>
    [Column("DashboardImage")]
    public int? DashboardImageId { get; set; }

    /// <summary>
    /// Gets or sets the type of infrastructure the dashboard is designed for (e.g., EvteTo, Hyper-V, Cloud Director).
    /// </summary>
    [Column("Infrastructure")]
    public InfrastructureType? Infrastructure { get; set; }

    /// <summary>
    /// Gets or sets the visual signature or sample data of the dashboard, stored in base64 format.
    /// This appears to be used for preview purposes in the UI.
    /// </summary>
    [Column("SampleSignature")]
    [StringLength(1024)]
    public string? SampleSignature { get; set; }

    /// <summary>
    /// Gets or sets the color theme of the dashboard in hexadecimal format (e.g., "#2D3136").
    /// </summary>
    [Column("DashboardColor")]
    [StringLength(10)]
    public string? DashboardColor { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the dashboard is published and available for use.
    /// </summary>
    [Column("Publish")]
    public bool Publish { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the image displayed when hovering over the dashboard.
    /// </summary>
    [Column("DashboardImageHover")]
    public int? DashboardImageHoverId { get; set; }

    /// <summary>
    /// Gets or sets the default layout type for the dashboard.
    /// </summary>
    [Column("LayoutDefault")]
    public DashboardLayoutType LayoutDefault { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this is a system dashboard.
    /// System dashboards are provided by the system and typically cannot be deleted.
    /// </summary>
    [Column("IsSystem")]
    public bool IsSystem { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether Security Identifiers (SIDs) are visible for this dashboard.
    /// </summary>
    [Column("SIDVisibility")]
    public bool? Sidvisibility { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this is a built-in dashboard.
    /// Built-in dashboards are provided by the system and typically cannot be deleted.
    /// </summary>
    [Column("IsBuiltIn")]
    public bool IsBuiltIn { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the user who created or owns this dashboard.
    /// </summary>
    public int? UserId { get; set; }

    /// <summary>
    /// Gets or sets the identifier of the external application authentication associated with this dashboard.
    /// </summary>
    public long? ExtApplicationId { get; set; }

    /// <summary>
    /// Gets or sets the public access configuration for this dashboard.
    /// </summary>
    public virtual DashboardPublicAccess PublicAccess { get; set; } = null!;
    
    /// <summary>
    /// Gets or sets the image associated with this dashboard.
    /// </summary>
    public virtual DashboardImage? DashboardImage { get; set; }

    /// <summary>
    /// Gets or sets the image displayed when hovering over this dashboard.
    /// </summary>
    public virtual DashboardImage? DashboardImageHover { get; set; }

    /// <summary>
    /// Gets or sets the collection of widgets contained in this dashboard.
    /// </summary>
    public virtual ICollection<DashboardWidget>? DashboardWidgets { get; set; }

    /// <summary>
    /// Gets or sets the collection of reporting tasks that use this dashboard.
    /// </summary>
    public virtual ICollection<TaskContainerReportingDashboard>? ReportingTasks { get; set; }

    /// <summary>
    /// Gets or sets the user who owns this dashboard.
    /// </summary>
    public virtual CommonUser? User { get; set; } = null!;

    /// <summary>
    /// Gets or sets the external application authentication information associated with this dashboard.
    /// </summary>
    public virtual CommonExtAppAuth? ExtApplication { get; set; }
}
