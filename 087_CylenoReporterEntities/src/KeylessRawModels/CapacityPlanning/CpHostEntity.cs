/*
 * Holds one raw query row giving a host's id and name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.KeylessRawModels.CapacityPlanning;

public class CpHostEntity
{
    [Column("ID")]
    public int HostId { get; set; }

    [Column("Name")]
    public string Name { get; set; }
}
