/*
 * Field names for policy items, as string constants.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for PolicyItemFields
/// </summary>
public static class PolicyItemFields
{
	public const string ID = "ID";
	public const string Policy = "Policy";
	public const string NameTemplate = "NameTemplate";
	/// <summary>
	/// NameTemplateLength is -1, not a positive count like most lengths in these classes.
	/// </summary>
	public const int NameTemplateLength = -1;
	public const string Object = "Object";
	public const string Deleted = "Deleted";
	public const string MatchType = "MatchType";
}
