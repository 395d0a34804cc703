/*
 * Resource library field names. Unlike most of these classes, the key is spelled Id, and the
 * string matches that casing. Filename allows 1024.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ResourceLibraryFields
/// </summary>
public static class ResourceLibraryFields
{
	public const string Id = "Id";
	public const string ResourceType = "ResourceType";
	public const string Filename = "Filename";
	public const int FilenameLength = 1024;
	public const string Data = "Data";
	public const string Deleted = "Deleted";
	public const string ExtensionModule = "ExtensionModule";
}
