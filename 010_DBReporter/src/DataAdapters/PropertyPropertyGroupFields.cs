namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for PropertyPropertyGroupFields
/// </summary>
public static class PropertyPropertyGroupFields
{
	/// <summary>
	/// Like PropertyObjectTypeFields, just two columns and no ID constant.
	/// </summary>
	public const string PropertyGroup = "PropertyGroup";
	public const string Property = "Property";
}
