#nullable enable

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Extensions;

/// <summary>
/// Represents an additional parameter that can be associated with a widget data source.
/// This class is mapped to the "ExtensionItemWidgetDataSourceParameters" table in the "reporter" schema.
/// </summary>
[Table("ExtensionItemWidgetDataSourceParameters", Schema = "reporter")]
public class ExtensionItemWidgetDataSourceParameter
{
    /// <summary>
    /// Gets or sets the identifier of the parameter.
    /// </summary>
    [Column("Id")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the widget data source to which this parameter belongs.
    /// </summary>
    [Column("WidgetDataSourceId")]
    public int WidgetDataSourceId
    {
        // Foreign key to the owning ExtensionItemWidgetDataSource. It should match
        // WidgetDataSource.Id whenever both are set.
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the parameter.
    /// </summary>
    [Column("ParameterName")]
    [StringLength(300)]
    public string? ParameterName
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the parameter as it appears in the source data structure.
    /// </summary>
    [Column("SourceParameterName")]
    [StringLength(300)]
    public string? SourceParameterName
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the type of the parameter.
    /// </summary>
    [Column("ParameterType")]
    [StringLength(30)]
    public string? ParameterType
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the default value for the parameter.
    /// </summary>
    [Column("DefaultValue")]
    [StringLength(1024)]
    public string? DefaultValue
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the data source to which this parameter belongs.
    /// </summary>
    public virtual ExtensionItemWidgetDataSource WidgetDataSource
    {
        get;
        set;
    }
}
