/*
 * Chain field names that match BV_Monitor.ChainFields member for member. Each is a separate type
 * and must be edited on its own.
 */
namespace DBReporter.DataAdapters.BusinessView;

/// <summary>
/// Summary description for ChainFields
/// </summary>
public static class ChainFields
{
	public const string ChainID = "ChainID";
	public const string ParentType = "ParentType";
	public const string ChildType = "ChildType";
	public const string IgnoreParent = "IgnoreParent";
	public const string IgnoreChild = "IgnoreChild";
}
