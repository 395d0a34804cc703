/*
 * Parameter value field names. Value and AdditionalValue both have length -1, so neither has a
 * positive character limit like the other lengths in these classes.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for rs_ReportParameterValueFields
/// </summary>
public static class rs_ReportParameterValueFields
{
	public const string ID = "ID";
	public const string rs_Report = "rs_Report";
	public const string ExtensionItemParameter = "ExtensionItemParameter";
	public const string Value = "Value";
	public const int ValueLength = -1;
	public const string AdditionalValue = "AdditionalValue";
	public const int AdditionalValueLength = -1;
}
