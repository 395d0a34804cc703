/*
 * Object field names. ObjectKeyLength is 1024 here but 300 in LicensedHostFields and
 * LicensedHyperVHostFields.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ObjectFields
/// </summary>
public static class ObjectFields
{
	public const string ID = "ID";
	public const string ObjectKey = "ObjectKey";
	public const int ObjectKeyLength = 1024;
	public const string TypeID = "TypeID";
	public const string CreationID = "CreationID";
	public const string DeletionID = "DeletionID";
}
