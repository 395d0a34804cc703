using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.DeploymentProjects;

/// <summary>
/// Represents the different types of deployment project items.
/// This class is mapped to the "utbl_CP_ProjectItemType" table in the "reporter" schema.
/// Item types include: Template, Virtual machine, Resource Pool, and vApp template.
/// Only items of 'Deploy VM' type can be created during project calculation.
/// </summary>
[Table("utbl_CP_ProjectItemType", Schema = "reporter")]
public class DeploymentProjectItemType
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeploymentProjectItemType"/> class.
    /// </summary>
    public DeploymentProjectItemType()
    {
        // Starts empty rather than null.
        ProjectItems = new HashSet<DeploymentProjectItem>();
    }

    /// <summary>
    /// Gets or sets the unique identifier of the item type.
    /// </summary>
    [Key]
    [Column("ID")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the item type.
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
    /// Gets or sets the collection of project items that use this type.
    /// </summary>
    public ICollection<DeploymentProjectItem> ProjectItems
    {
        get;
        set;
    }
}
