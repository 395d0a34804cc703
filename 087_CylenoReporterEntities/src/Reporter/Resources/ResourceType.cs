/*
 * Lookup entity for resource kinds: each kind has a byte ID, a name and a MIME type, and lists the
 * library resources that refer to it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Resources;

[Table("ResourceType", Schema = "reporter")]
public partial class ResourceType
{
    public ResourceType()
    {
        // Starts as an empty set, so callers can add resources without first checking for null.
        this.ResourceLibraries = new HashSet<ResourceLibrary>();
    }

    [Column("ID")]
    public byte Id { get; set; }

    [Required]
    [Column("Name")]
    [StringLength(150)]
    public string Name { get; set; } = null!;

    /// <summary>
    /// Mime type by IANA
    /// </summary>
    [Required]
    [Column("MIMEType")]
    [StringLength(250)]
    public string Mimetype { get; set; } = null!;

    public virtual ICollection<ResourceLibrary> ResourceLibraries { get; set; }
}
