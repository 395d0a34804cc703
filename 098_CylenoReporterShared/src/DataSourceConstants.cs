using System.Collections.Generic;

namespace Cyleno.Reporter.Shared;

/// <summary>
/// Contains all data set behavior attribute definitions for reports.
/// </summary>
public static class DataSourceConstants
{
    /// <summary>
    /// A VITree data source type.
    /// </summary>
    public const string ViTree = "VITree";

    /// <summary>
    /// A BVTree data source type.
    /// </summary>
    public const string BvTree = "BVTree";

    /// <summary>
    /// A BackupVITree data source type.
    /// </summary>
    public const string BackupViTree = "BackupVITree";

    /// <summary>
    /// A ObjectTypeTree data source type.
    /// </summary>
    public const string ObjectTypeTree = "ObjectTypeTree";


    /// <summary>
    /// A ReportProperties data source type.
    /// </summary>
    public const string ReportProperties = "ReportProperties";

    /// <summary>
    /// A ReportSectionsTree data source type.
    /// </summary>
    public const string ReportSectionsTree = "ReportSectionsTree";

    /// <summary>
    /// Parameter type representing a list of parameter values
    /// selected using checkboxes.
    /// </summary>
    public const string ParameterTypeAnyList = "AnyList";

    /// <summary>
    /// Parameter type representing a list values where
    /// a single value can be selected.
    /// </summary>
    public const string ParameterTypeComboBox = "ComboBox";


    /// <summary>
    /// Used if a single object can be selected from the list.
    /// </summary>
    public const string ParameterTypeCheckCombo = "CheckCombo";


    /// <summary>
    /// Report template ID that will be stored in report behavior.
    /// </summary>
    public const string KeyReportTemplateUid = "ReportTemplateUid";


    /// <summary>
    /// Report parameter name that will be stored in report behavior.
    /// </summary>
    public const string KeyReportParameterName = "ReportParameterName";

    /// <summary>
    /// The parameter name used by report groups datasets
    /// </summary>
    public const string GroupValueParameterName = "GroupValue";

    /// <summary>
    /// Parameter group type radio. Allowing to select only one group in a single parameter
    /// </summary>
    public const string GroupTypeRadio = "radio";

    /// <summary>
    /// Parameter group type inverse radio. Allowing to select only one group in a single parameter
    /// Inverts radio button logic: if a single group is selected, it becomes deselected, and all other groups become selected
    /// </summary>
    public const string GroupTypeInverseRadio = "inverseRadio";

    /// <summary>
    /// Parameter group type checkbox. Allowing to select multiple groups in a single parameter
    /// </summary>
    public const string GroupTypeCheckBox = "checkbox";

    /// <summary>
    /// Group behavior parameter that defines selection type
    /// </summary>
    public const string DefaultGroupType = "DefaultGroupType";

    /// <summary>
    /// Group behavior parameter that defines selected group from parameter
    /// </summary>
    public const string DefaultGroupName = "DefaultGroupName";

    /// <summary>
    /// Parameters names which may exists in report data set
    /// behavior for filtering report content.
    /// </summary>
    public static readonly ISet<string> DataSetBehaviorParameters = new HashSet<string>
    {
        KeyReportTemplateUid,
        KeyReportParameterName
    };

    /// <summary>
    /// The data set parameter types which support 'Exclude' keyword in the parameter value
    /// </summary>
    public static readonly ISet<string> DataSetParameterTypes = new HashSet<string>(
        [ParameterTypeAnyList, ParameterTypeComboBox],
        System.StringComparer.InvariantCultureIgnoreCase);

    /// <summary>
    /// Parameters with this names will be treated like XML strings
    /// and additionally processed on client side.
    /// </summary>
    public static readonly ISet<string> ProcessXmlParameters = new HashSet<string>(
        [ViTree, BackupViTree],
        System.StringComparer.InvariantCultureIgnoreCase);

    /// <summary>
    /// Parameters with this names will be treated like arrays of strings
    /// and additionally processed on client side.
    /// </summary>
    public static readonly ISet<string> ProcessArrayParameters = new HashSet<string>(
        [ParameterTypeCheckCombo],
        System.StringComparer.InvariantCultureIgnoreCase);
}
