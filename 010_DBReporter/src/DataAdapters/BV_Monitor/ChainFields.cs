/*
 * Names five chain fields as string constants equal to their identifiers; BusinessView has an
 * identical class with the same name.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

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
