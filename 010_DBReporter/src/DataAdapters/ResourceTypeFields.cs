/*
 * Resource type field names, with 150 for Name and 250 for MIMEType.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ResourceTypeFields
/// </summary>
public static class ResourceTypeFields
{
	public const string ID = "ID";
	public const string Name = "Name";
	public const int NameLength = 150;
	public const string MIMEType = "MIMEType";
	public const int MIMETypeLength = 250;
}
