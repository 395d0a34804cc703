using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.DeploymentProjects;

/// <summary>
/// Represents the different states of a deployment project calculation.
/// This class is mapped to the "utbl_CP_CalcState" table in the "reporter" schema.
/// Calculation states include: Project is valid and fits servers, Project is valid and fits just partially,
/// Calculation failed, Project is invalid, and Unknown state.
/// </summary>
[Table("utbl_CP_CalcState", Schema = "reporter")]
public class DeploymentProjectCalculationState
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeploymentProjectCalculationState"/> class.
    /// </summary>
    public DeploymentProjectCalculationState()
    {
        // CalculationResults starts empty rather than null.
        CalculationResults = new HashSet<DeploymentProjectCalculationResult>();
    }

    /// <summary>
    /// Gets or sets the unique identifier of the calculation state.
    /// </summary>
    [Key]
    [Column("ID")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the calculation state.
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
    /// Gets or sets the collection of calculation results that belong to this calculation state.
    /// </summary>
    public ICollection<DeploymentProjectCalculationResult> CalculationResults
    {
        get;
        set;
    }
}
