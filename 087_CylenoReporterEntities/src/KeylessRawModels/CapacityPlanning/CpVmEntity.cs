/*
 * Holds one raw query row giving a VM's id and name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.KeylessRawModels.CapacityPlanning;

public class CpVmEntity
{
    [Column("ID")]
    public int VmId { get; set; }

    [Column("Name")]
    public string Name { get; set; }
}
