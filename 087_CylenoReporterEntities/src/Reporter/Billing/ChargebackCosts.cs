/*
 * Entity for reportpack.utbl_Chargeback_Costs, holding a decimal cost and a short object type per
 * ObjectID key, whose values the application supplies because the database does not generate them.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Billing;

[Table("utbl_Chargeback_Costs", Schema = "reportpack")]
public class ChargebackCosts
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("ObjectID")]
    public int ObjectId { get; set; }

    [Column("ObjectType")]
    public short ObjectTypeId { get; set; }

    [Column("Cost")]
    public decimal Cost { get; set; }
}
