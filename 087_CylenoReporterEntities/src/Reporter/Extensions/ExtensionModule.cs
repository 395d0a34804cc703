#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.NotSorted;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Reporter.Extensions;

/// <summary>
/// Represents an extension module in the Cyleno.Reporter system.
/// This class is mapped to the "ExtensionModule" table in the "reporter" schema.
/// An extension module is a container that groups related extension items (reports, parameters, etc.)
/// and provides metadata about the module such as its name, version, type, and visibility settings.
/// </summary>
[Table("ExtensionModule", Schema = "reporter")]
public class ExtensionModule
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ExtensionModule"/> class.
    /// </summary>
    public ExtensionModule()
    {
        // All three collections start empty rather than null, so code can enumerate or add to a
        // new module straight away.
        CacheProcedures = new HashSet<CacheProcedure>();
        ExtensionItems = new HashSet<ExtensionItem>();
        ResourceLibraries = new HashSet<ResourceLibrary>();
    }

    /// <summary>
    /// Gets or sets the unique identifier of the extension module.
    /// </summary>
    [Column("ID")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the type of the extension module.
    /// </summary>
    [Column("ExtensionModuleType")]
    public ExtensionModuleType ExtensionModuleType
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the extension module.
    /// </summary>
    [Required]
    [Column("Name")]
    [StringLength(300)]
    public string? Name
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the version number of the extension module.
    /// </summary>
    [Column("Version")]
    public int Version
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this is a basic extension module.
    /// </summary>
    [Column("Basic")]
    public bool? Basic
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this extension module is marked as deleted.
    /// A null value indicates that the module is not deleted.
    /// </summary>
    [Column("Deleted", TypeName = "datetime")]
    public DateTime? Deleted
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this is the free version of the extension module.
    /// </summary>
    [Required]
    [Column("FreeVersion")]
    public bool? FreeVersion
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the description of the extension module.
    /// </summary>
    [Column("Description")]
    public string? Description
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the unique identifier of the extension module.
    /// </summary>
    [Column("UID")]
    public Guid Uid
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the display order of the extension module in the UI.
    /// </summary>
    [Column("Order")]
    public int Order
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the type of infrastructure the module is designed for (e.g., EvteTo, Hyper-V, Cloud Director).
    /// </summary>
    [Column("Infrastructure")]
    public InfrastructureType Infrastructure
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether Security Identifiers (SIDs) are visible for this module.
    /// </summary>
    [Column("SIDVisibility")]
    public bool? Sidvisibility
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this is a built-in extension module.
    /// Built-in modules are provided by the system and typically cannot be deleted.
    /// </summary>
    [Column("IsBuiltIn")]
    public bool IsBuiltIn
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this extension module is visible in the UI.
    /// </summary>
    [Column("Visible")]
    public bool Visisble
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the extension module type tab to which this module belongs.
    /// </summary>
    public virtual ExtensionModuleTypeTab? ExtensionModuleTypeTab
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the collection of cache procedures associated with this extension module.
    /// </summary>
    public virtual ICollection<CacheProcedure> CacheProcedures
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the collection of extension items (reports, parameters, etc.) associated with this extension module.
    /// </summary>
    public virtual ICollection<ExtensionItem> ExtensionItems
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the collection of resource libraries associated with this extension module.
    /// </summary>
    public virtual ICollection<ResourceLibrary> ResourceLibraries
    {
        get;
        set;
    }
}
