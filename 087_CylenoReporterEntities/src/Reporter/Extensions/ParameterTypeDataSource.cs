#nullable enable

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Extensions;

/// <summary>
/// Represents a data source associated with a parameter type definition.
/// This class is mapped to the "ParameterTypeDataSource" table in the "reporter" schema.
/// Parameter types can have multiple data sources that provide data for UI components (comboboxes or treelists).
/// </summary>
[Table("ParameterTypeDataSource", Schema = "reporter")]
public class ParameterTypeDataSource
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ParameterTypeDataSource"/> class.
    /// </summary>
    public ParameterTypeDataSource()
    {
        // Initialised to an empty set so a new data source can take parameters without a null
        // check.
        ParameterTypeDataSourceParameters = new HashSet<ParameterTypeDataSourceParameter>();
    }

    /// <summary>
    /// Gets or sets the unique identifier of the data source.
    /// </summary>
    [Column("Id")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the parameter type to which this data source belongs.
    /// </summary>
    [Column("ParameterTypeId")]
    public byte ParameterTypeId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the type of the data source.
    /// </summary>
    [Column("SourceType")]
    public byte SourceType
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the data source.
    /// </summary>
    [Column("SourceName")]
    [StringLength(1024)]
    public string? SourceName
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the alias of the data source used in the UI.
    /// </summary>
    [Column("SourceAlias")]
    [StringLength(1024)]
    public string? SourceAlias
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this data source requires parameters.
    /// </summary>
    [Column("RequireParameters")]
    public bool RequireParameters
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the static data for static type data sources.
    /// For comboboxes: list of key-value pairs separated by semicolon (e.g., "1:Yes;0:No")
    /// For treelists: serialized JavaScript TreeType data
    /// </summary>
    [Column("StaticData")]
    public string? StaticData
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the value to use when "All Items" option is selected in combobox data sources.
    /// </summary>
    [Column("AllItemsValue")]
    [StringLength(64)]
    public string? AllItemsValue
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the parameter type to which this data source belongs.
    /// </summary>
    public virtual ExtensionParameterType? ExtensionParameterType
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the collection of parameters for this data source.
    /// </summary>
    public virtual ICollection<ParameterTypeDataSourceParameter>? ParameterTypeDataSourceParameters
    {
        get;
        set;
    }
}
