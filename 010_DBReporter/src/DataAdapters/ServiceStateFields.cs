/*
 * Service state field names, with lengths of 50 for DisplayName and Version, 255 for LogPath and
 * 100 for MachineName.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for ServiceStateFields
/// </summary>
public static class ServiceStateFields
{
	public const string ID = "ID";
	public const string LastUpdate = "LastUpdate";
	public const string WaitThreshold = "WaitThreshold";
	public const string DisplayName = "DisplayName";
	public const int DisplayNameLength = 50;
	public const string Version = "Version";
	public const int VersionLength = 50;
	public const string LogPath = "LogPath";
	public const int LogPathLength = 255;
	public const string MachineName = "MachineName";
	public const int MachineNameLength = 100;
}
