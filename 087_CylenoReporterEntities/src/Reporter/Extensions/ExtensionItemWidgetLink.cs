#nullable enable

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Extensions;

/// <summary>
/// Represents a link configuration for an extension item widget.
/// This class defines how a widget can open another report or resource when clicked,
/// including the target report information and parameter mappings.
/// It is mapped to the "ExtensionItemWidgetLinks" table in the "reporter" schema.
/// </summary>
[Table("ExtensionItemWidgetLinks", Schema = "reporter")]
public class ExtensionItemWidgetLink
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ExtensionItemWidgetLink"/> class.
    /// </summary>
    public ExtensionItemWidgetLink()
    {
        // The collection is created up front so callers can add maps to a new link without a null
        // check. EF Core fills this same instance when it loads the link.
        WidgetLinkParametersMaps = new HashSet<ExtensionItemWidgetLinkParametersMap>();
    }

    /// <summary>
    /// Gets or sets the unique identifier of the link.
    /// </summary>
    [Key]
    [Column("ID")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the link.
    /// </summary>
    [Column("LinkName")]
    public string? LinkName
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the extension item widget that owns this link.
    /// </summary>
    [Column("ExtensionItemWidget")]
    public int ExtensionItemId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the target report extension item to open when the link is clicked.
    /// </summary>
    [Column("ReportExtensionItemId")]
    public int ReportExtensionItemId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the target report extension module to open when the link is clicked.
    /// </summary>
    [Column("ReportExtensionModuleId")]
    public int ReportExtensionModuleId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the template UID of the target report to open.
    /// </summary>
    [Column("ReportTemplateUid")]
    public string? ReportTemplateUid
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the tag that identifies the target report in the Report Builder tree.
    /// </summary>
    [Column("ReportTag")]
    public string? ReportTag
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the extension item widget that owns this link.
    /// </summary>
    public virtual ExtensionItemWidget? ExtensionItemWidget
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the collection of parameter mappings for this link.
    /// </summary>
    public virtual ICollection<ExtensionItemWidgetLinkParametersMap> WidgetLinkParametersMaps
    {
        get;
        set;
    }
}
