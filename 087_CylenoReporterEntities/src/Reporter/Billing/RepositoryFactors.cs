/*
 * Two entities over reportpack tables, each keyed by an application-supplied ObjectID and holding
 * an integer factor. RepositoryFactors also carries the optional flags UseGeneralFactor and
 * CountArchiveCapacityTiers, while RepositoryFactorsReplica stores only the factor. Because the
 * flags are bool?, a database NULL stays distinct from false.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Billing;

[Table("utbl_Backup_RepositoryFactor", Schema = "reportpack")]
public class RepositoryFactors
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("ObjectID")]
    public int ObjectId { get; set; }

    [Column("Factor")]
    public int Factor { get; set; }

    [Column("UseGeneralFactor")]
    public bool? UseGeneralFactor { get; set; }

    [Column("CountArchiveCapacityTiers")]
    public bool? CountArchiveCapacityTiers { get; set; }
}

[Table("utbl_Backup_RepositoryFactorReplica", Schema = "reportpack")]
public class RepositoryFactorsReplica
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    [Column("ObjectID")]
    public int ObjectId { get; set; }

    [Column("Factor")]
    public int Factor { get; set; }
}
