/*
 * Holds table names without a schema prefix as static readonly strings, one field per table, each
 * value spelled exactly like its field name. TableNames mirrors these fields with the reporter.
 * prefix, so code can pick either form by the same member name. EmailMessageSettings is the one
 * field here with no counterpart there.
 */
namespace DBReporter.DataAdapters
{
	/// <summary>
	/// These are static readonly fields rather than const, so the strings are read from this type
	/// at run time and another assembly sees a changed value without recompiling. For the same
	/// reason, none of them can serve as a switch case label or attribute argument.
	/// </summary>
	public static class ShortTableNames
	{
		/// <summary>
		/// Fields run mostly alphabetically, with a few entries appended at the end; no initializer
		/// reads another field, so field order has no effect on any value.
		/// </summary>
		public static readonly string BusinessviewTaskContainers = "BusinessviewTaskContainers";
		public static readonly string CacheProcedures = "CacheProcedures";
		public static readonly string Chain = "Chain";
		public static readonly string Dashboard = "Dashboard";
		public static readonly string DashboardImage = "DashboardImage";
		public static readonly string DashboardWidget = "DashboardWidget";
		public static readonly string DashboardWidgetDataField = "DashboardWidgetDataField";
		public static readonly string DashboardWidgetParameterValue = "DashboardWidgetParameterValue";
		public static readonly string DatabaseVersion = "DatabaseVersion";
		public static readonly string DatastoresToIgnore = "DatastoresToIgnore";
		public static readonly string DBWriterSession = "DBWriterSession";
		/// <summary>
		/// Unlike every other field here, EmailMessageSettings has no matching field in TableNames.
		/// </summary>
		public static readonly string EmailMessageSettings = "EmailMessageSettings";
		public static readonly string EventPropagationMap = "EventPropagationMap";
		public static readonly string ExcludedNode = "ExcludedNode";
		public static readonly string ExtensionItem = "ExtensionItem";
		public static readonly string ExtensionItemParameter = "ExtensionItemParameter";
		public static readonly string ExtensionItemWidget = "ExtensionItemWidget";
		public static readonly string ExtensionModule = "ExtensionModule";
		public static readonly string ExtensionModuleType = "ExtensionModuleType";
		public static readonly string ExtensionParameterType = "ExtensionParameterType";
		public static readonly string Infrastructures = "Infrastructures";
		public static readonly string LatestObjectProperty = "LatestObjectProperty";
		public static readonly string LicensedHost = "LicensedHost";
		public static readonly string LicensedHyperVHost = "LicensedHyperVHost";
		public static readonly string LicenseReport = "LicenseReport";
		public static readonly string NotificationSettings = "NotificationSettings";
		/// <summary>
		/// Callers write ShortTableNames.Object, which does not collide with the System.Object
		/// type, but inside this class a bare Object resolves to this field first; the same holds
		/// for Property, Role, Status, Task and Session.
		/// </summary>
		public static readonly string Object = "Object";
		public static readonly string ObjectAuditPropertyMap = "ObjectAuditPropertyMap";
		public static readonly string ObjectProperty = "ObjectProperty";
		public static readonly string ObjectType = "ObjectType";
		public static readonly string PermissionDashboard = "PermissionDashboard";
		public static readonly string PermissionObject = "PermissionObject";
		public static readonly string PermissionReport = "PermissionReport";
		public static readonly string Property = "Property";
		public static readonly string PropertyGroup = "PropertyGroup";
		public static readonly string PropertyObjectType = "PropertyObjectType";
		public static readonly string PropertyPropertyGroup = "PropertyPropertyGroup";
		/// <summary>
		/// The underscores in the ReportCache_ names are repeated exactly in the values, so the
		/// field name and the string stay identical character for character.
		/// </summary>
		public static readonly string ReportCache_Audit_Users = "ReportCache_Audit_Users";
		public static readonly string ReportCache_BackupJobChangeTracking_Users = "ReportCache_BackupJobChangeTracking_Users";
		public static readonly string ReportCache_BackupRestoreSession_Users = "ReportCache_BackupRestoreSession_Users";
		public static readonly string ReporterMonitorMapping = "ReporterMonitorMapping";
		public static readonly string ReportingTaskSettings = "ReportingTaskSettings";
		public static readonly string ResolvedPermissions = "ResolvedPermissions";
		public static readonly string ResolvedPermissionsBuffer = "ResolvedPermissionsBuffer";
		public static readonly string ResourceLibrary = "ResourceLibrary";
		public static readonly string ResourceType = "ResourceType";
		public static readonly string Role = "Role";
		public static readonly string RootObjectVisibility = "RootObjectVisibility";
		/// <summary>
		/// The lowercase rs_ prefix is kept verbatim in field and value alike, so an ordinal
		/// comparison against RS_Folder would not match; vmr_Report and
		/// perf_LinksBetweenSubsystemsObjects follow the same rule.
		/// </summary>
		public static readonly string rs_Folder = "rs_Folder";
		public static readonly string rs_Report = "rs_Report";
		public static readonly string rs_ReportDefinition = "rs_ReportDefinition";
		public static readonly string rs_ReportHistory = "rs_ReportHistory";
		public static readonly string rs_ReportParameterValue = "rs_ReportParameterValue";
		public static readonly string rs_ReportTag = "rs_ReportTag";
		public static readonly string rs_ReportTagList = "rs_ReportTagList";
		public static readonly string ServerSettings = "ServerSettings";
		public static readonly string ServiceState = "ServiceState";
		public static readonly string SessionLog = "SessionLog";
		public static readonly string Status = "Status";
		public static readonly string Task = "Task";
		public static readonly string TaskContainer = "TaskContainer";
		public static readonly string TaskContainerBackup = "TaskContainerBackup";
		public static readonly string TaskContainerHyperV = "TaskContainerHyperV";
		public static readonly string TaskContainerVCloud = "TaskContainerVCloud";
		public static readonly string TaskSession = "TaskSession";
		public static readonly string TaskSettings = "TaskSettings";
		public static readonly string UITreeCache = "UITreeCache";
		public static readonly string UserChain = "UserChain";
		public static readonly string UserRole = "UserRole";
		public static readonly string VideoReportData = "VideoReportData";
		public static readonly string VISessionTree = "VISessionTree";
		public static readonly string vmr_Report = "vmr_Report";
		/// <summary>
		/// The perf_ entry uses a lowercase prefix with an underscore, while PerfSampleLowComputed
		/// and PerfSampleMedComputed start with a capital and have none, so the two spellings are
		/// distinct strings despite sharing a stem.
		/// </summary>
		public static readonly string perf_LinksBetweenSubsystemsObjects = "perf_LinksBetweenSubsystemsObjects";
		public static readonly string PerfSampleLowComputed = "PerfSampleLowComputed";
		public static readonly string PerfSampleMedComputed = "PerfSampleMedComputed";
		/// <summary>
		/// Session is also a substring of SessionLog, DBWriterSession, TaskSession and
		/// TaskSessionAll, so only exact equality picks out this table; a prefix or contains test
		/// on Session would match those names too.
		/// </summary>
		public static readonly string Session = "Session";
		public static readonly string TaskSessionAll = "TaskSessionAll";

	}
}
