using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.DeploymentProjects;

/// <summary>
/// Represents a deployment project in the Cyleno.Reporter system.
/// This class is mapped to the "utbl_CP_Project" table in the "reporter" schema.
/// A deployment project defines a specific deployment scenario for planning and analysis purposes,
/// including project metadata, deployment items, calculation results, and state information.
/// </summary>
[Table("utbl_CP_Project", Schema = "reporter")]
public class DeploymentProject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeploymentProject"/> class.
    /// </summary>
    public DeploymentProject()
    {
        // ProjectItems starts empty, so a new project can take items without a null check.
        ProjectItems = new HashSet<DeploymentProjectItem>();
    }

    /// <summary>
    /// Gets or sets the unique identifier of the deployment project.
    /// </summary>
    [Key]
    [Column("ID")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the deployment project.
    /// </summary>
    [Required]
    [StringLength(1024)]
    [Column("Name")]
    public string Name
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the user name of the person who created the deployment project.
    /// </summary>
    [Required]
    [StringLength(512)]
    [Column("CreatedBy")]
    public string CreatedBy
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the date and time when the deployment project was created.
    /// </summary>
    [Required]
    [Column("Created")]
    public DateTime CreatedDate
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the user name of the person who last modified the deployment project.
    /// </summary>
    [Column("ModifiedBy")]
    public string? ModifiedBy
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the date and time when the deployment project was last modified.
    /// </summary>
    [Column("Modified")]
    public DateTime? ModifiedDate
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the due date for the deployment project.
    /// This is the planned completion date for the project.
    /// </summary>
    [Column("Due")]
    public DateTime? DueDate
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the date and time when the deployment project was completed.
    /// A null value indicates that the project is not yet completed.
    /// </summary>
    [Column("Completed")]
    public DateTime? CompletedDate
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the current state of the deployment project.
    /// </summary>
    [Required]
    [Column("ProjectState")]
    public int ProjectStateId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the hierarchical container (infrastructure hierarchy path) where this deployment will be placed.
    /// </summary>
    [Required]
    [StringLength(512)]
    [Column("ContainerName")]
    public string ContainerName
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the external container identifier (e.g., EvteTo Resource Pool ID) where this deployment will be placed.
    /// </summary>
    [Required]
    [StringLength(255)]
    [Column("ContainerExternalID")]
    public string ContainerExternalId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the names of datastores available on the reference host to store VMs.
    /// Comma-separated list of datastore names.
    /// </summary>
    [StringLength(2048)]
    [Column("Datastores")]
    public string? Datastores
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the user modifiable description of the project.
    /// </summary>
    [StringLength(512)]
    [Column("Description")]
    public string? Description
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the project needs calculation.
    /// This flag is set to true when project items are modified and recalculation is required.
    /// </summary>
    [Required]
    [Column("NeedCalculation")]
    public bool NeedCalculation
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the state of the deployment project.
    /// </summary>
    public DeploymentProjectState? ProjectState
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the calculation result of the deployment project.
    /// </summary>
    public DeploymentProjectCalculationResult? CalculationResult
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the collection of deployment project items (resources) that belong to this project.
    /// </summary>
    public ICollection<DeploymentProjectItem> ProjectItems
    {
        get;
        set;
    }
}
