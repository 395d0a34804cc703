using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.DeploymentProjects;

/// <summary>
/// Represents the different states of a deployment project.
/// This class is mapped to the "utbl_CP_ProjectState" table in the "reporter" schema.
/// States include: Draft (not yet calculated), Valid (all items fit into environment),
/// PartiallyValid (some items fit), Invalid (items don't fit), Updating (being updated),
/// and Unknown (state cannot be determined).
/// </summary>
[Table("utbl_CP_ProjectState", Schema = "reporter")]
public class DeploymentProjectState
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeploymentProjectState"/> class.
    /// </summary>
    public DeploymentProjectState()
    {
        // Starts empty rather than null.
        Projects = new HashSet<DeploymentProject>();
    }

    /// <summary>
    /// Gets or sets the unique identifier of the project state.
    /// </summary>
    [Key]
    [Column("ID")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the project state.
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
    /// Gets or sets the collection of projects that are in this state.
    /// </summary>
    public ICollection<DeploymentProject> Projects
    {
        get;
        set;
    }
}
