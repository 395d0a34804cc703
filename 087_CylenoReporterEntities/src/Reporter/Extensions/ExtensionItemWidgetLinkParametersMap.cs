#nullable enable

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Extensions;

/// <summary>
/// Represents a mapping configuration between report parameters and widget parameters for extension item widget links.
/// This class defines how parameters from one report should be passed to another report when a link is activated,
/// including support for default values when mapping cannot be performed directly.
/// It is mapped to the "ExtensionItemWidgetLinkParametersMap" table in the "reporter" schema.
/// </summary>
[Table("ExtensionItemWidgetLinkParametersMap", Schema = "reporter")]
public class ExtensionItemWidgetLinkParametersMap
{
    /// <summary>
    /// Gets or sets the unique identifier of the parameter mapping.
    /// </summary>
    [Key]
    [Column("ID")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the widget link that owns this parameter mapping.
    /// </summary>
    [Column("WidgetLink")]
    public int WidgetLinkId
    {
        // Maps to the column "WidgetLink". It holds the owning ExtensionItemWidgetLink.Id.
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the parameter in the target report that should receive the mapped value.
    /// </summary>
    [Required]
    [Column("ReportParameter")]
    public string? ReportParameter
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the parameter in the source widget that should be mapped to the report parameter.
    /// </summary>
    [Column("WidgetParameter")]
    public string? WidgetParameter
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the default value to use for the report parameter when the mapping cannot be performed directly.
    /// </summary>
    [Column("DefaultValue")]
    public string? DefaultValue
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the extension item widget link that owns this parameter mapping.
    /// </summary>
    public ExtensionItemWidgetLink? WidgetLink
    {
        get;
        set;
    }
}
