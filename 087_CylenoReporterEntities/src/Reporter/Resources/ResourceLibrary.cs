using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Extensions;

namespace Cyleno.Reporter.Entities.Reporter.Resources;

[Table("ResourceLibrary", Schema = "reporter")]
public partial class ResourceLibrary
{
    /// <summary>
    /// Every collection starts empty so navigation fixup never meets null.
    /// </summary>
    public ResourceLibrary()
    {
        this.ExtensionItemWidgetCsses = new HashSet<ExtensionItemWidget>();
        this.ExtensionItemWidgetPreviewImages = new HashSet<ExtensionItemWidget>();
        this.ExtensionItemWidgetSourceCodes = new HashSet<ExtensionItemWidget>();
        this.ExtensionParameterTypeCsses = new HashSet<ExtensionParameterType>();
        this.ExtensionParameterTypeSourceCodes = new HashSet<ExtensionParameterType>();
        this.ExtensionItemParameterFormSources = new HashSet<ExtensionItem>();
    }
    
    /// <summary>
    /// Primary identifier of the resource.
    /// </summary>
    [Column("Id")]
    public int Id { get; set; }

    /// <summary>
    /// Resource type identifier. Foreign key by ResourceType(Id)
    /// </summary>
    [Column("ResourceType")]
    public byte ResourceTypeId { get; set; }

    /// <summary>
    /// Name of file
    /// </summary>
    [Required]
    [Column("Filename")]
    [StringLength(1024)]
    public string Filename { get; set; } = null!;

    /// <summary>
    /// Binary data of resource
    /// </summary>
    [Required]
    [Column("Data")]
    public byte[] Data { get; set; } = null!;

    /// <summary>
    /// Date of logical deleted
    /// </summary>
    [Column("Deleted", TypeName = "datetime")]
    public DateTime? Deleted { get; set; }

    /// <summary>
    /// Extension module identifier - should be null for non-extension resources
    /// </summary>
    [Column("ExtensionModule")]
    public int? ExtensionModuleId { get; set; }

    /// <summary>
    /// Nullable: a resource has at most one definition link, and resources not used by a definition
    /// have none.
    /// </summary>
    public virtual DefinitionResource? DefinitionResource { get; set; }

    /// <summary>
    /// Parent extension module
    /// </summary>
    public virtual ExtensionModule? ExtensionModule { get; set; }

    /// <summary>
    /// Type of the resource
    /// </summary>
    public virtual ResourceType ResourceType { get; set; } = null!;

    /// <summary>
    /// Marked non-null with null!, though only image resources used by dashboards have this row.
    /// </summary>
    public virtual DashboardImage DashboardImage { get; set; } = null!;

    /// <summary>
    /// Each pair of collections of the same type maps a different foreign key on the extension
    /// entity, so they must stay separate.
    /// </summary>
    public virtual ICollection<ExtensionItemWidget> ExtensionItemWidgetCsses { get; set; }

    public virtual ICollection<ExtensionItemWidget> ExtensionItemWidgetPreviewImages { get; set; }

    public virtual ICollection<ExtensionItemWidget> ExtensionItemWidgetSourceCodes { get; set; }

    public virtual ICollection<ExtensionParameterType> ExtensionParameterTypeCsses { get; set; }

    public virtual ICollection<ExtensionParameterType> ExtensionParameterTypeSourceCodes { get; set; }

    public virtual ICollection<ExtensionItem> ExtensionItemParameterFormSources { get; set; }
}
