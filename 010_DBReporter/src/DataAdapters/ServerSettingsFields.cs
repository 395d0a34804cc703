/*
 * Server setting names for this namespace as string constants equal to their identifiers, with
 * lengths for the text settings. BV_Monitor has its own ServerSettingsFields that shares only
 * SizeMeasureValues with this one, so code that imports both namespaces must qualify the type
 * name.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ServerSettingsFields
/// </summary>
public static class ServerSettingsFields
{
	public const string SSRSUri = "SSRSUri";
	public const int SSRSUriLength = 500;
	public const string SSRSUseBaseIdentity = "SSRSUseBaseIdentity";
	public const string SSRSIdentityUserName = "SSRSIdentityUserName";
	public const int SSRSIdentityUserNameLength = 1024;
	public const string SSRSIdentityPassword = "SSRSIdentityPassword";
	public const int SSRSIdentityPasswordLength = 1024;
	public const string SSRSTimeout = "SSRSTimeout";
	public const string SizeMeasureValues = "SizeMeasureValues";
	public const string SSRSEnabled = "SSRSEnabled";
	public const string BusinessViewEnabled = "BusinessViewEnabled";
	public const string SSRSUpdate = "SSRSUpdate";
	public const string SSRSSnapshotMaxSizeMB = "SSRSSnapshotMaxSizeMB";
	public const string SSRSConnectionString = "SSRSConnectionString";
	/// <summary>
	/// The connection string length is -1, while every other length here is positive, ranging from
	/// 50 up to 1024.
	/// </summary>
	public const int SSRSConnectionStringLength = -1;
	public const string CustomReportHeader = "CustomReportHeader";
	public const string CustomReportHeaderName = "CustomReportHeaderName";
	public const int CustomReportHeaderNameLength = 1024;
	public const string SSRSEdition = "SSRSEdition";
	public const int SSRSEditionLength = 50;
	public const string LastCheckForUpdates = "LastCheckForUpdates";
	public const string LogoAlign = "LogoAlign";
	public const string ScheduleKey = "ScheduleKey";
	public const int ScheduleKeyLength = 50;
}
