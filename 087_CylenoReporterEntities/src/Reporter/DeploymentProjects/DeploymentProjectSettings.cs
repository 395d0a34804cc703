using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.DeploymentProjects;

/// <summary>
/// Represents user settings for deployment project calculation.
/// This class is mapped to the "utbl_CP_Settings" table in the "reporter" schema.
/// The calculation algorithm uses these settings to restrict projects to use only permitted amount
/// of physical resources (CPU, Memory, Storage, DiskIO) when calculating placement.
/// </summary>
[Table("utbl_CP_Settings", Schema = "reporter")]
public class DeploymentProjectSettings
{
    /// <summary>
    /// Gets or sets the unique identifier of the settings record.
    /// </summary>
    [Key]
    [Column("ID")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the maximum percentage of CPU load allowed on all physical resources for workloads belonging to the project.
    /// </summary>
    [Required]
    [Column("CpuMaxLoad")]
    public int CpuMaxLoad
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the maximum percentage of physical memory allowed to be used on all hosts for workloads belonging to the project.
    /// </summary>
    [Required]
    [Column("MemoryMaxLoad")]
    public int MemoryMaxLoad
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the maximum percentage of disk capacity allowed to be used on all datastores for workloads belonging to the project.
    /// </summary>
    [Required]
    [Column("StorageMaxLoad")]
    public int StorageMaxLoad
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the maximum percentage of disk IO allowed on all physical resources for workloads belonging to the project.
    /// </summary>
    [Required]
    [Column("DiskIOMaxLoad")]
    public int DiskIoMaxLoad
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the reference host name used to calculate project IO and CPU requirements.
    /// </summary>
    [StringLength(512)]
    [Column("ReferenceHostName")]
    public string? ReferenceHostName
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the reference host external identifier.
    /// </summary>
    [StringLength(255)]
    [Column("ReferenceHostExternalID")]
    public string? ReferenceHostExternalId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the number of virtual CPUs per core for the reference host.
    /// This is used to calculate project IO requirements in MHz.
    /// Null value means that the value is unlimited.
    /// </summary>
    [Column("vCpusPerCore")]
    public short? VirtualCpuPerCore
    {
        get;
        set;
    }
}
