using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.DeploymentProjects;

/// <summary>
/// Represents a deployment project item in the Cyleno.Reporter system.
/// This class is mapped to the "utbl_CP_ProjectItem" table in the "reporter" schema.
/// A deployment project item represents a resource (VM, Template, Resource Pool, or vAPP template)
/// from an available caldeRex infrastructure or user input for placement planning scenarios.
/// </summary>
[Table("utbl_CP_ProjectItem", Schema = "reporter")]
public class DeploymentProjectItem
{
    /// <summary>
    /// Gets or sets the unique identifier of the deployment project item.
    /// </summary>
    [Key]
    [Column("ID")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the action type that defines what to do with this project item.
    /// </summary>
    [ForeignKey("ItemActionType")]
    [Column("ProjectItemActionType")]
    public int ProjectItemActionTypeId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the type of this project item (e.g., Template, VM, Resource Pool, vAPP Template).
    /// </summary>
    [ForeignKey("ItemType")]
    [Column("ProjectItemType")]
    public int ProjectItemTypeId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the deployment project to which this item belongs.
    /// </summary>
    [ForeignKey("Project")]
    [Column("Project")]
    public int ProjectId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the deployment project item.
    /// </summary>
    [Required]
    [StringLength(512)]
    [Column("Name")]
    public string Name
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the CPU resource requirement for this item in MHz.
    /// Valid for Virtual machine and vApp templates.
    /// </summary>
    [Column("CPU")]
    public int? Cpu
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the memory resource requirement for this item in megabytes.
    /// Valid for Virtual machine and vApp templates.
    /// </summary>
    [Column("Memory")]
    public int? Memory
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the storage resource requirement for this item in megabytes.
    /// Valid for Virtual machine and vApp templates.
    /// </summary>
    [Column("Storage")]
    public int? Storage
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the disk input/output operations per second (IOPS) requirement for this item.
    /// Valid for Virtual machine and vApp templates.
    /// </summary>
    [Column("DiskIO")]
    public int? DiskIo
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the external identifier of the resource pool or vApp to which this item belongs.
    /// </summary>
    [Column("ExternalID")]
    public string? ExternalId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the number of instances of this item to create.
    /// </summary>
    [Column("Count")]
    public int? Count
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the number of virtual CPUs required for this item.
    /// Valid for Virtual machine and vApp templates.
    /// </summary>
    [Column("vCPUs")]
    public short? VirtualCpus
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the number of virtual disks required for this item.
    /// Valid for Virtual machine and vApp templates.
    /// </summary>
    [Column("vDisks")]
    public short? VirtualDisks
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the deployment project that contains this item.
    /// </summary>
    public DeploymentProject Project
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the type of this project item.
    /// </summary>
    public DeploymentProjectItemType ItemType
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the action type that defines what to do with this project item.
    /// </summary>
    public DeploymentProjectItemActionType ItemActionType
    {
        get;
        set;
    }
}
