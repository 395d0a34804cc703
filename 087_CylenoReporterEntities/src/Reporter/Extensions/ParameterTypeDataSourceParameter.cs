#nullable enable

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Extensions;

/// <summary>
/// Represents a parameter for a parameter type data source.
/// This class is mapped to the "ParameterTypeDataSourceParameter" table in the "reporter" schema.
/// Parameters are used to pass filter values and context information to data source procedures.
/// </summary>
[Table("ParameterTypeDataSourceParameter", Schema = "reporter")]
public class ParameterTypeDataSourceParameter
{
    /// <summary>
    /// Gets or sets the unique identifier of the parameter.
    /// </summary>
    [Column("Id")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the parameter type data source to which this parameter belongs.
    /// </summary>
    [Column("WidgetDataSourceId")]
    public int ParameterTypeDataSourceId
    {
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
    /// Gets or sets the parameter value.
    /// </summary>
    [Column("ParameterValue")]
    public string? ParameterValue
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this parameter is used for behavior control.
    /// </summary>
    [Column("IsBehaviourParameter")]
    public bool IsBehaviourParameter
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the data source to which this parameter belongs.
    /// </summary>
    public virtual ParameterTypeDataSource? WidgetDataSource
    {
        get;
        set;
    }
}
