/*
 * Holds schema-qualified table names as static readonly strings, each value being reporter.
 * followed by the field's own name. For example, TableNames.Task is reporter.Task while
 * ShortTableNames.Task is Task. The field set matches ShortTableNames except that
 * EmailMessageSettings is absent here, so both classes must be edited together when a table is
 * added or renamed.
 */
namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Every value starts with the nine characters reporter., so dropping the first nine characters
	/// yields the matching ShortTableNames value; for example, reporter.rs_Folder minus nine
	/// characters is rs_Folder.
	/// </summary>
	public static class TableNames
	{
		/// <summary>
		/// As in ShortTableNames, these are readonly fields, not constants, so they are loaded from
		/// this class at run time and cannot appear in switch case labels or attribute arguments.
		/// </summary>
		public static readonly string BusinessviewTaskContainers = "reporter.BusinessviewTaskContainers";
		public static readonly string CacheProcedures = "reporter.CacheProcedures";
		public static readonly string Chain = "reporter.Chain";
		public static readonly string Dashboard = "reporter.Dashboard";
		public static readonly string DashboardImage = "reporter.DashboardImage";
		public static readonly string DashboardWidget = "reporter.DashboardWidget";
		public static readonly string DashboardWidgetDataField = "reporter.DashboardWidgetDataField";
		public static readonly string DashboardWidgetParameterValue = "reporter.DashboardWidgetParameterValue";
		public static readonly string DatabaseVersion = "reporter.DatabaseVersion";
		public static readonly string DatastoresToIgnore = "reporter.DatastoresToIgnore";
		public static readonly string DBWriterSession = "reporter.DBWriterSession";
		/// <summary>
		/// EventPropagationMap follows DBWriterSession directly; the EmailMessageSettings entry
		/// that sits between them in ShortTableNames has no qualified form in this class.
		/// </summary>
		public static readonly string EventPropagationMap = "reporter.EventPropagationMap";
		public static readonly string ExcludedNode = "reporter.ExcludedNode";
		public static readonly string ExtensionItem = "reporter.ExtensionItem";
		public static readonly string ExtensionItemParameter = "reporter.ExtensionItemParameter";
		public static readonly string ExtensionItemWidget = "reporter.ExtensionItemWidget";
		public static readonly string ExtensionModule = "reporter.ExtensionModule";
		public static readonly string ExtensionModuleType = "reporter.ExtensionModuleType";
		public static readonly string ExtensionParameterType = "reporter.ExtensionParameterType";
		public static readonly string Infrastructures = "reporter.Infrastructures";
		public static readonly string LatestObjectProperty = "reporter.LatestObjectProperty";
		public static readonly string LicensedHost = "reporter.LicensedHost";
		public static readonly string LicensedHyperVHost = "reporter.LicensedHyperVHost";
		public static readonly string LicenseReport = "reporter.LicenseReport";
		public static readonly string NotificationSettings = "reporter.NotificationSettings";
		/// <summary>
		/// Callers write TableNames.Object, which never clashes with System.Object, whereas a bare
		/// Object inside this class refers to this field; Property, Role, Status, Task and Session
		/// behave the same way.
		/// </summary>
		public static readonly string Object = "reporter.Object";
		public static readonly string ObjectAuditPropertyMap = "reporter.ObjectAuditPropertyMap";
		public static readonly string ObjectProperty = "reporter.ObjectProperty";
		public static readonly string ObjectType = "reporter.ObjectType";
		public static readonly string PermissionDashboard = "reporter.PermissionDashboard";
		public static readonly string PermissionObject = "reporter.PermissionObject";
		public static readonly string PermissionReport = "reporter.PermissionReport";
		public static readonly string Property = "reporter.Property";
		public static readonly string PropertyGroup = "reporter.PropertyGroup";
		public static readonly string PropertyObjectType = "reporter.PropertyObjectType";
		public static readonly string PropertyPropertyGroup = "reporter.PropertyPropertyGroup";
		public static readonly string ReportCache_Audit_Users = "reporter.ReportCache_Audit_Users";
		public static readonly string ReportCache_BackupJobChangeTracking_Users = "reporter.ReportCache_BackupJobChangeTracking_Users";
		public static readonly string ReportCache_BackupRestoreSession_Users = "reporter.ReportCache_BackupRestoreSession_Users";
		public static readonly string ReporterMonitorMapping = "reporter.ReporterMonitorMapping";
		public static readonly string ReportingTaskSettings = "reporter.ReportingTaskSettings";
		public static readonly string ResolvedPermissions = "reporter.ResolvedPermissions";
		public static readonly string ResolvedPermissionsBuffer = "reporter.ResolvedPermissionsBuffer";
		public static readonly string ResourceLibrary = "reporter.ResourceLibrary";
		public static readonly string ResourceType = "reporter.ResourceType";
		public static readonly string Role = "reporter.Role";
		public static readonly string RootObjectVisibility = "reporter.RootObjectVisibility";
		/// <summary>
		/// The rs_ and vmr_ prefixes keep their lowercase spelling after the schema, so
		/// reporter.rs_Report and reporter.RS_Report are different strings to any ordinal
		/// comparison.
		/// </summary>
		public static readonly string rs_Folder = "reporter.rs_Folder";
		public static readonly string rs_Report = "reporter.rs_Report";
		public static readonly string rs_ReportDefinition = "reporter.rs_ReportDefinition";
		public static readonly string rs_ReportHistory = "reporter.rs_ReportHistory";
		public static readonly string rs_ReportParameterValue = "reporter.rs_ReportParameterValue";
		public static readonly string rs_ReportTag = "reporter.rs_ReportTag";
		public static readonly string rs_ReportTagList = "reporter.rs_ReportTagList";
		public static readonly string ServerSettings = "reporter.ServerSettings";
		public static readonly string ServiceState = "reporter.ServiceState";
		public static readonly string SessionLog = "reporter.SessionLog";
		public static readonly string Status = "reporter.Status";
		public static readonly string Task = "reporter.Task";
		public static readonly string TaskContainer = "reporter.TaskContainer";
		public static readonly string TaskContainerBackup = "reporter.TaskContainerBackup";
		public static readonly string TaskContainerHyperV = "reporter.TaskContainerHyperV";
		public static readonly string TaskContainerVCloud = "reporter.TaskContainerVCloud";
		public static readonly string TaskSession = "reporter.TaskSession";
		public static readonly string TaskSettings = "reporter.TaskSettings";
		public static readonly string UITreeCache = "reporter.UITreeCache";
		public static readonly string UserChain = "reporter.UserChain";
		public static readonly string UserRole = "reporter.UserRole";
		public static readonly string VideoReportData = "reporter.VideoReportData";
		public static readonly string VISessionTree = "reporter.VISessionTree";
		public static readonly string vmr_Report = "reporter.vmr_Report";
		/// <summary>
		/// The last five fields break the alphabetical order of the rest, but since each holds
		/// reporter. plus its own name, their position has no effect on any value.
		/// </summary>
		public static readonly string perf_LinksBetweenSubsystemsObjects = "reporter.perf_LinksBetweenSubsystemsObjects";
		public static readonly string PerfSampleLowComputed = "reporter.PerfSampleLowComputed";
		public static readonly string PerfSampleMedComputed = "reporter.PerfSampleMedComputed";
		public static readonly string Session = "reporter.Session";
		/// <summary>
		/// A new table needs a field here and one with the same name in ShortTableNames, with
		/// values differing only by the reporter. prefix, to keep the two classes aligned member
		/// for member.
		/// </summary>
		public static readonly string TaskSessionAll = "reporter.TaskSessionAll";

	}
}
