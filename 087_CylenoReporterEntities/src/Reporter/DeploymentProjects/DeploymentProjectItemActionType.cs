using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.DeploymentProjects;

/// <summary>
/// Represents the different action types that can be applied to deployment project items.
/// This class is mapped to the "utbl_CP_ProjectItemActionType" table in the "reporter" schema.
/// Action types include: Create New, Add or Update, Add if not exists, and Update only if changed.
/// </summary>
[Table("utbl_CP_ProjectItemActionType", Schema = "reporter")]
public class DeploymentProjectItemActionType
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeploymentProjectItemActionType"/> class.
    /// </summary>
    public DeploymentProjectItemActionType()
    {
        // Starts empty rather than null.
        ProjectItems = new HashSet<DeploymentProjectItem>();
    }

    /// <summary>
    /// Gets or sets the unique identifier of the action type.
    /// </summary>
    [Key]
    [Column("ID")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the action type.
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
    /// Gets or sets the collection of project items that use this action type.
    /// </summary>
    public ICollection<DeploymentProjectItem> ProjectItems
    {
        get;
        set;
    }
}
