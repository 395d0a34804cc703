/*
 * Four tag link field names, each string equal to its identifier.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

public static class TagLinksFields
{
	public const string ID = "ID";
	public const string HostID = "HostID";
	public const string TagID = "TagID";
	public const string Enabled = "Enabled";
}
