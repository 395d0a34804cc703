/*
 * Field names for dynamic groups, as string constants.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for DynamicGroupFields
/// </summary>
public static class DynamicGroupFields
{
	public const string ID = "ID";
	public const string Category = "Category";
	public const string Expression = "Expression";
	/// <summary>
	/// This is -1, not a positive character count like most lengths in these classes.
	/// </summary>
	public const int ExpressionLength = -1;
	public const string Deleted = "Deleted";
}
