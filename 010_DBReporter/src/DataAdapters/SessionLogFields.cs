/*
 * Log field names for a session, including SessionID. Details has a length of -1, the only length
 * constant here.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for SessionLogFields
/// </summary>
public static class SessionLogFields
{
	public const string ID = "ID";
	public const string SessionID = "SessionID";
	public const string Details = "Details";
	public const int DetailsLength = -1;
	public const string LogDateTime = "LogDateTime";
}
