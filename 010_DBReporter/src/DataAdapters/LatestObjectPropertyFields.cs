/*
 * Field names for the latest object property as string constants. It lists the same fields as
 * ObjectPropertyFields except ID and IsDeleted, with the same PropKey and Value lengths.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for LatestObjectPropertyFields
/// </summary>
public static class LatestObjectPropertyFields
{
	public const string ObjectID = "ObjectID";
	public const string PropKey = "PropKey";
	public const int PropKeyLength = 300;
	public const string CreationID = "CreationID";
	public const string ModificationID = "ModificationID";
	public const string Callout = "Callout";
	public const string PropertyID = "PropertyID";
	public const string Value = "Value";
	/// <summary>
	/// Value is -1, unlike PropKey's 300.
	/// </summary>
	public const int ValueLength = -1;
	public const string ParentID = "ParentID";
	public const string ObjectTypeID = "ObjectTypeID";
	public const string ParentTypeID = "ParentTypeID";
	public const string IntValue = "IntValue";
	public const string DateTimeValue = "DateTimeValue";
}
