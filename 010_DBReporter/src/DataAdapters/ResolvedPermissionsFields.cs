/*
 * Resolved permission field names, with a length of 184 for SID; rs_ReportFields uses 160 for its
 * own SID.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ResolvedPermissionsFields
/// </summary>
public static class ResolvedPermissionsFields
{
	public const string SID = "SID";
	public const int SIDLength = 184;
	public const string ObjectID = "ObjectID";
	public const string TechParentId = "TechParentId";
	public const string VcdParentId = "VcdParentId";
	public const string AccessLevel = "AccessLevel";
}
