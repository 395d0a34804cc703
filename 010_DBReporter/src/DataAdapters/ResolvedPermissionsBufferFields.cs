/*
 * Has the same members and values as ResolvedPermissionsFields, SIDLength 184 included. Nothing in
 * the code ties the two together, so they must be kept in step by hand.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ResolvedPermissionsBufferFields
/// </summary>
public static class ResolvedPermissionsBufferFields
{
	public const string SID = "SID";
	public const int SIDLength = 184;
	public const string ObjectID = "ObjectID";
	public const string TechParentId = "TechParentId";
	public const string VcdParentId = "VcdParentId";
	public const string AccessLevel = "AccessLevel";
}
