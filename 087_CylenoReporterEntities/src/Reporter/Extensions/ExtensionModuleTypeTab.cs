#nullable enable

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Reporter.Extensions;

/// <summary>
/// Represents a tab grouping for extension module types in the Cyleno.Reporter system.
/// This class is mapped to the "ExtensionModuleType" table in the "reporter" schema.
/// It is used to categorize and organize extension modules into logical groups
/// that are displayed as different tabs in the extension modules UI.
/// </summary>
[Table("ExtensionModuleType", Schema = "reporter")]
public class ExtensionModuleTypeTab
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ExtensionModuleTypeTab"/> class.
    /// </summary>
    public ExtensionModuleTypeTab()
    {
        // Initialised to an empty set so a new tab can take modules without a null check.
        ExtensionModules = new HashSet<ExtensionModule>();
    }

    /// <summary>
    /// Gets or sets the unique identifier of the extension module type.
    /// </summary>
    [Column("ID")]
    public ExtensionModuleType Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the extension module type.
    /// This name appears as the tab header in the extension modules UI.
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
    /// Gets or sets the collection of extension modules that belong to this tab.
    /// </summary>
    public virtual ICollection<ExtensionModule> ExtensionModules
    {
        get;
        set;
    }
}
