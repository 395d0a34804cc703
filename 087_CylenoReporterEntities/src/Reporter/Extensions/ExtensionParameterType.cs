#nullable enable

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Reporter.Extensions;

/// <summary>
/// Represents a parameter type definition for extension item parameters.
/// Defines custom UI widgets (combobox, treelist) with associated code and styles.
/// This class is mapped to the "ExtensionParameterType" table in the "reporter" schema.
/// </summary>
[Table("ExtensionParameterType", Schema = "reporter")]
public class ExtensionParameterType
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ExtensionParameterType"/> class.
    /// </summary>
    public ExtensionParameterType()
    {
        // Both collections start empty, even though the properties are declared nullable.
        ExtensionItemParameters = new HashSet<ExtensionItemParameter>();
        ParameterTypeDataSources = new HashSet<ParameterTypeDataSource>();
    }

    /// <summary>
    /// Gets or sets the unique identifier of the parameter type.
    /// </summary>
    [Column("ID")]
    public byte Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the parameter type.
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
    /// Gets or sets the identifier of the resource library containing the source code for this parameter type.
    /// </summary>
    [Column("SourceCode")]
    public int? SourceCodeId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this is a custom parameter type.
    /// </summary>
    [Column("IsCustom")]
    public bool IsCustom
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the identifier of the resource library containing the CSS styles for this parameter type.
    /// </summary>
    [Column("CSS")]
    public int? CssId
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this parameter type has an external store (e.g., SQL data source).
    /// </summary>
    [Column("HasExternalStore")]
    public bool HasExternalStore
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this parameter type has a saveState procedure.
    /// </summary>
    [Column("HasSaveProcedure")]
    public bool HasSaveProcedure
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the behavior type that determines the UI component (combobox or treelist).
    /// Must be either "combobox" or "treelist".
    /// </summary>
    [Column("Behavior")]
    [StringLength(32)]
    public string? Behavior
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the JavaScript class name for the UI component.
    /// For comboboxes: "cyleno.field.ComboField"
    /// For treelists: "cyleno.field.TreeField"
    /// </summary>
    [Column("UiType")]
    [StringLength(256)]
    public string? UiType
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the name of the TreeType class used to store the treelist object.
    /// </summary>
    [Column("TreeTypeName")]
    [StringLength(256)]
    public string? TreeTypeName
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the value type for the parameter (Single or Multiple selection).
    /// </summary>
    [Column("ValueType")]
    [StringLength(32)]
    public ExtensionParameterValueType ValueType
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the CSS resource library for this parameter type.
    /// </summary>
    public virtual ResourceLibrary? Css
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the navigation property to the source code resource library for this parameter type.
    /// </summary>
    public virtual ResourceLibrary? SourceCode
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the collection of extension item parameters that use this parameter type.
    /// </summary>
    public virtual ICollection<ExtensionItemParameter>? ExtensionItemParameters
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the collection of data sources associated with this parameter type.
    /// </summary>
    public virtual ICollection<ParameterTypeDataSource>? ParameterTypeDataSources
    {
        get;
        set;
    }
}
