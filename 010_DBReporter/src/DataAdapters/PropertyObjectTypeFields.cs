namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for PropertyObjectTypeFields
/// </summary>
public static class PropertyObjectTypeFields
{
	/// <summary>
	/// Only ObjectType and Property are defined; there is no ID constant.
	/// </summary>
	public const string ObjectType = "ObjectType";
	public const string Property = "Property";
}
