/*
 * Names four fields as string constants. PolicyItem and Group share their strings with
 * PolicyItemGroupFields in the same namespace.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for PolicyItemGroupBufferFields
/// </summary>
public static class PolicyItemGroupBufferFields
{
	public const string ID = "ID";
	public const string PolicyItem = "PolicyItem";
	public const string Group = "Group";
	public const string RowModifier = "RowModifier";
}
