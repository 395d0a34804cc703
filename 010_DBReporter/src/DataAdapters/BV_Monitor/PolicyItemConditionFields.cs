/*
 * Names the fields of a policy item condition, which carries IntValue, StringValue and DateValue
 * side by side.
 */
namespace DBReporter.DataAdapters.BV_Monitor;

/// <summary>
/// Summary description for PolicyItemConditionFields
/// </summary>
public static class PolicyItemConditionFields
{
	public const string ID = "ID";
	public const string PolicyItem = "PolicyItem";
	public const string Property = "Property";
	public const string Condition = "Condition";
	public const string IntValue = "IntValue";
	public const string StringValue = "StringValue";
	/// <summary>
	/// 2048 is the same value as the CSV path and script lengths in this namespace's
	/// ServerSettingsFields.
	/// </summary>
	public const int StringValueLength = 2048;
	public const string DateValue = "DateValue";
	public const string Deleted = "Deleted";
}
