using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Tasks;

namespace Cyleno.Reporter.Entities.Reporter.Reports;

[Table("rs_Folder", Schema = "reporter")]
public partial class RsFolder
{
    /// <summary>
    /// All three collections start empty; InverseParent holds subfolders, so a new folder has no
    /// children until they are added.
    /// </summary>
    public RsFolder()
    {
        // Subfolders are the folders whose ParentId equals this Id; root folders have ParentId
        // null.
        this.InverseParent = new HashSet<RsFolder>();
        // Reports are linked through this folder's Id.
        this.RsReports = new HashSet<RsReport>();
        // Reporting tasks that target this folder.
        this.ReportingTasks = new HashSet<TaskContainerReportingFolder>();
    }

    /// <summary>
    /// Primary identifier of the entity.
    /// </summary>
    [Column("ID")]
    public int Id { get; set; }

    /// <summary>
    /// Name of the folder.
    /// 
    /// </summary>
    [Required]
    [Column("Name")]
    [StringLength(400)]
    public string Name { get; set; } = null!;

    /// <summary>
    /// Related parent folder identifier.
    /// </summary>
    [Column("Parent")]
    public int? ParentId { get; set; }

    /// <summary>
    /// Defines if delivery settings should override child settings
    /// </summary>
    [Column("OverwriteChildSchedule")]
    public bool? OverwriteChildSchedule { get; set; }

    /// <summary>
    /// Date of logical delete.
    /// </summary>
    [Column("Deleted", TypeName = "datetime")]
    public DateTime? Deleted { get; set; }

    /// <summary>
    /// System (built-in) folder can not be deleted or edited.
    /// </summary>
    [Column("IsSystem")]
    public bool IsSystem { get; set; }

    /// <summary>
    /// User identifier. This identifier is NULL for standard (no tenant) installation.
    /// </summary>
    [Column("User")]
    public int? UserId { get; set; }

    /// <summary>
    /// Tenant SID if it is unknown user identifier
    /// </summary>
    [Obsolete("Do not use", true)]
    [Column("TenantSID")]
    [StringLength(300)]
    public string? TenantSid { get; set; }

    /// <summary>
    /// User (owner) of the folder.
    /// </summary>
    public virtual CommonUser? User { get; set; } = null!;

    /// <summary>
    /// Parent folder
    /// </summary>
    public virtual RsFolder Parent { get; set; } = null!;

    /// <summary>
    /// Sub folders in the folder
    /// </summary>
    public virtual ICollection<RsFolder> InverseParent { get; set; }

    /// <summary>
    /// Reports stored in the folder
    /// </summary>
    public virtual ICollection<RsReport> RsReports { get; set; }

    /// <summary>
    /// Tasks for folder reporting
    /// </summary>
    public virtual ICollection<TaskContainerReportingFolder> ReportingTasks { get; set; }
}
