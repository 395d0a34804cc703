/*
 * Session tree field names. ObjectPath and TypePath both allow 4000, the largest fixed lengths
 * among these classes, and the class has both ParentObjectID and ParentID.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for VISessionTreeFields
/// </summary>
public static class VISessionTreeFields
{
	public const string ObjectID = "ObjectID";
	public const string ObjectTypeID = "ObjectTypeID";
	public const string ParentObjectID = "ParentObjectID";
	public const string ParentTypeID = "ParentTypeID";
	public const string Level = "Level";
	public const string ObjectPath = "ObjectPath";
	public const int ObjectPathLength = 4000;
	public const string TypePath = "TypePath";
	public const int TypePathLength = 4000;
	public const string ParentID = "ParentID";
	public const string VCRootID = "VCRootID";
}
