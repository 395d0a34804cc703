using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.DeploymentProjects;

/// <summary>
/// Represents the calculation result for a deployment project.
/// This class is mapped to the "utbl_CP_ProjectCalculationResult" table in the "reporter" schema.
/// Calculation results are performed automatically by the server when NeedCalculation flag equals 1.
/// The result contains information about the project placevability in the current environment state.
/// </summary>
[Table("utbl_CP_ProjectCalculationResult", Schema = "reporter")]
public class DeploymentProjectCalculationResult
{
    /// <summary>
    /// Gets or sets the identifier of the deployment project to which this calculation result belongs.
    /// </summary>
    [Key]
    [Column("Project")]
    public int ProjectId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the calculation state of the deployment project.
    /// </summary>
    [Required]
    [Column("CalcState")]
    public int CalculationStateId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the calculation result in XML format.
    /// Returned only when the Project is successfully calculated, and Warning state otherwise.
    /// Contains suitable host groups, data stores, and placement information.
    /// </summary>
    [Column("CalculationResult", TypeName = "xml")]
    public string? CalculationResult
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the deployment project to which this calculation result belongs.
    /// </summary>
    public DeploymentProject Project
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the calculation state of the deployment project.
    /// </summary>
    public DeploymentProjectCalculationState CalculationState
    {
        get;
        set;
    }
}
