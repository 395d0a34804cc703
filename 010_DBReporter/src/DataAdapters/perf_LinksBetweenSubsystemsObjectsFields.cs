/*
 * Names the Monitor and Reporter object IDs and types. ReporterMonitorMappingFields spells its IDs
 * ReporterObjectID and MonitorObjectID, not ObjID.
 */
namespace DBReporter.DataAdapters;

/// <summary>
/// Summary description for perf_LinksBetweenSubsystemsObjects
/// </summary>
public static class perf_LinksBetweenSubsystemsObjectsFields
{
	public const string MonitorObjID = "MonitorObjID";
	public const string ReporterObjID = "ReporterObjID";
	public const string ReporterObjType = "ReporterObjType";
	public const string MonitorObjType = "MonitorObjType";
}
