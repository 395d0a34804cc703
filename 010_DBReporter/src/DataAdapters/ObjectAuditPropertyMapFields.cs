/*
 * Field names for the audit property map: a description bounded by a length of 100, an object type
 * ID, a property ID and an ID.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ObjectAuditPropertyMapFields
/// </summary>
public static class ObjectAuditPropertyMapFields
{
	public const string ObjectAuditDescription = "ObjectAuditDescription";
	public const int ObjectAuditDescriptionLength = 100;
	public const string ObjectTypeID = "ObjectTypeID";
	public const string PropertyID = "PropertyID";
	public const string ID = "ID";
}
