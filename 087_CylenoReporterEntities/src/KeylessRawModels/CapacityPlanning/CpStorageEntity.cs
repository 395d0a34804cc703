/*
 * Holds one raw query row describing a storage: its id, name, location and file system text.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.KeylessRawModels.CapacityPlanning;

public class CpStorageEntity
{
    [Column("ID")]
    public int StorageId { get; set; }

    [Column("Name")]
    public string Name { get; set; }

    [Column("Location")]
    public string Location { get; set; }

    [Column("FileSystem")]
    public string FileSystem { get; set; }
}
