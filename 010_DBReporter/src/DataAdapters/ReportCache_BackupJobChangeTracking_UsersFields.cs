/*
 * Two field names, ID and Initiator, each with a length of 512. The same values appear in the
 * Audit and BackupRestoreSession variants.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ReportCache_BackupJobChangeTracking_UsersFields
/// </summary>
public static class ReportCache_BackupJobChangeTracking_UsersFields
{
	public const string ID = "ID";
	public const int IDLength = 512;
	public const string Initiator = "Initiator";
	public const int InitiatorLength = 512;
}
