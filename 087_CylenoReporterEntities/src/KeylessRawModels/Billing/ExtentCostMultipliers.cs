/*
 * Carries one raw query row per extent: its id, name, type text and an integer factor, bound to
 * columns of the same names.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.KeylessRawModels.Billing;

public class ExtentCostMultipliers
{
    [Column("ExtentId")]
    public int ExtentId { get; set; }

    [Column("ExtentName")]
    public string ExtentName { get; set; }

    [Column("ExtentType")]
    public string ExtentType { get; set; }

    [Column("Factor")]
    public int Factor { get; set; }
}
