/*
 * ID and Initiator field names with lengths of 512, identical to those in the other ReportCache
 * user classes.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ReportCache_BackupRestoreSession_UsersFields
/// </summary>
public static class ReportCache_BackupRestoreSession_UsersFields
{
	public const string ID = "ID";
	public const int IDLength = 512;
	public const string Initiator = "Initiator";
	public const int InitiatorLength = 512;
}
