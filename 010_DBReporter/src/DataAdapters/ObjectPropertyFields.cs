/*
 * Field names for object properties as string constants, with lengths for PropKey and Value.
 * LatestObjectPropertyFields repeats all of them except ID and IsDeleted.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ObjectPropertyFields
/// </summary>
public static class ObjectPropertyFields
{
	public const string ID = "ID";
	public const string ObjectID = "ObjectID";
	public const string PropKey = "PropKey";
	public const int PropKeyLength = 300;
	public const string CreationID = "CreationID";
	public const string ModificationID = "ModificationID";
	public const string IsDeleted = "IsDeleted";
	public const string Callout = "Callout";
	public const string PropertyID = "PropertyID";
	public const string Value = "Value";
	/// <summary>
	/// Value has no positive limit (-1), while PropKey, the other field with a length, stops at
	/// 300; a 301-character key exceeds PropKeyLength.
	/// </summary>
	public const int ValueLength = -1;
	public const string ParentID = "ParentID";
	public const string ObjectTypeID = "ObjectTypeID";
	public const string ParentTypeID = "ParentTypeID";
	public const string IntValue = "IntValue";
	public const string DateTimeValue = "DateTimeValue";
}
