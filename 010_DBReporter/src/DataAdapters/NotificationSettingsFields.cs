/*
 * Names the ID, NotificationIsOn and the three On fields for failure, warning and success, each
 * string equal to its identifier.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for NotificationSettingsFields
/// </summary>
public static class NotificationSettingsFields
{
	public const string ID = "ID";
	public const string NotificationIsOn = "NotificationIsOn";
	public const string OnFailure = "OnFailure";
	public const string OnWarning = "OnWarning";
	public const string OnSuccess = "OnSuccess";
}
