	
	/*
	 * Holds database constraint and index names as shared strings, each value spelled exactly like
	 * its field, so other code can name a constraint through a compiler-checked identifier instead
	 * of a repeated literal. Entries fall into four prefix groups, FK_, IX_, PK_ and UniqueKey_,
	 * in that order. The class holds text only: it opens no connection and checks nothing against
	 * a schema, so a value that differs from the database is not caught here.
	 */
	namespace DBReporter.DataAdapters
	{
		/// <summary>
		/// Static, so it has no instances; every field is read through the type name, as in
		/// ConstraintNames.PK_Tasks.
		/// </summary>
		public static class ConstraintNames
		{
			/// <summary>
			/// Every field is static readonly rather than const, so the string is read at run time
			/// instead of being copied into calling code at compile time. Callers in other
			/// assemblies therefore pick up a changed value without being rebuilt, but none of
			/// these fields can serve as a switch case label, an attribute argument or a default
			/// parameter value.
			/// </summary>
			public static readonly string FK_CacheProcedures_ExtensionModule = "FK_CacheProcedures_ExtensionModule";
			/// <summary>
			/// Most FK_ names read as FK_&lt;first&gt;_&lt;second&gt;, but the parts may hold
			/// underscores themselves: FK_rs_Report_rs_Folder has the parts rs_Report and
			/// rs_Folder, not four parts, so splitting a name on '_' does not recover its two
			/// halves.
			/// </summary>
			public static readonly string FK_Chains_ObjectTypes = "FK_Chains_ObjectTypes";
			/// <summary>
			/// The trailing 1 belongs to the name, so this entry and the one above are two
			/// different strings; a StartsWith test for FK_Chains_ObjectTypes matches both, while
			/// an equality test matches only one.
			/// </summary>
			public static readonly string FK_Chains_ObjectTypes1 = "FK_Chains_ObjectTypes1";
			/// <summary>
			/// FK_Dashboard_DashboardImage is likewise a prefix of FK_Dashboard_DashboardImageHover
			/// on the next line, so only exact comparison tells them apart.
			/// </summary>
			public static readonly string FK_Dashboard_DashboardImage = "FK_Dashboard_DashboardImage";
			public static readonly string FK_Dashboard_DashboardImageHover = "FK_Dashboard_DashboardImageHover";
			public static readonly string FK_Dashboard_Infrastructure = "FK_Dashboard_Infrastructure";
			public static readonly string FK_DashboardImage_ResourceLibrary = "FK_DashboardImage_ResourceLibrary";
			/// <summary>
			/// Four names begin with FK_DashboardWidget_ and three more with
			/// FK_DashboardWidgetDataField_ or FK_DashboardWidgetParameterValue_, so a prefix
			/// search for FK_DashboardWidget returns all seven.
			/// </summary>
			public static readonly string FK_DashboardWidget_Dashboard = "FK_DashboardWidget_Dashboard";
			public static readonly string FK_DashboardWidget_ExtensionItemWidget = "FK_DashboardWidget_ExtensionItemWidget";
			public static readonly string FK_DashboardWidget_rs_Report = "FK_DashboardWidget_rs_Report";
			public static readonly string FK_DashboardWidget_User = "FK_DashboardWidget_User";
			public static readonly string FK_DashboardWidgetDataField_DashboardWidget = "FK_DashboardWidgetDataField_DashboardWidget";
			public static readonly string FK_DashboardWidgetParameterValue_DashboardWidget = "FK_DashboardWidgetParameterValue_DashboardWidget";
			public static readonly string FK_DashboardWidgetParameterValue_ExtensionItemParameter = "FK_DashboardWidgetParameterValue_ExtensionItemParameter";
			public static readonly string FK_DatastoresToIgnore_TaskContainer = "FK_DatastoresToIgnore_TaskContainer";
			public static readonly string FK_DBWriterSession_TaskSession = "FK_DBWriterSession_TaskSession";
			/// <summary>
			/// ChildTypeID and ParentTypeID tell apart two names that otherwise share the
			/// FK_EventPropagationMap_ prefix; the same holds for Object and ObjectParent under
			/// FK_ObjectProperty_ further down.
			/// </summary>
			public static readonly string FK_EventPropagationMap_ChildTypeID = "FK_EventPropagationMap_ChildTypeID";
			public static readonly string FK_EventPropagationMap_ParentTypeID = "FK_EventPropagationMap_ParentTypeID";
			public static readonly string FK_ExtensionItem_ExtensionModule = "FK_ExtensionItem_ExtensionModule";
			public static readonly string FK_ExtensionItemParameter_ExtensionItem = "FK_ExtensionItemParameter_ExtensionItem";
			public static readonly string FK_ExtensionItemParameter_ExtensionParameterType = "FK_ExtensionItemParameter_ExtensionParameterType";
			public static readonly string FK_ExtensionItemWidget_CSS = "FK_ExtensionItemWidget_CSS";
			public static readonly string FK_ExtensionItemWidget_ExtensionItem = "FK_ExtensionItemWidget_ExtensionItem";
			public static readonly string FK_ExtensionItemWidget_Infrastructure = "FK_ExtensionItemWidget_Infrastructure";
			public static readonly string FK_ExtensionItemWidget_PreviewImage = "FK_ExtensionItemWidget_PreviewImage";
			public static readonly string FK_ExtensionItemWidget_ResourceLibrary = "FK_ExtensionItemWidget_ResourceLibrary";
			public static readonly string FK_ExtensionModule_ExtensionModuleType = "FK_ExtensionModule_ExtensionModuleType";
			public static readonly string FK_ExtensionModule_PreviewImage = "FK_ExtensionModule_PreviewImage";
			public static readonly string FK_ExtensionParameterType_CSS = "FK_ExtensionParameterType_CSS";
			public static readonly string FK_ExtensionParameterType_SourceCode = "FK_ExtensionParameterType_SourceCode";
			/// <summary>
			/// Five FK_ names end in _DBWriterSession (Object, ObjectPropertyCreation,
			/// ObjectPropertyModification, VideoReportData and vmr_Report), and
			/// FK_DBWriterSession_TaskSession starts with it. A substring search for
			/// DBWriterSession therefore finds that sixth name too, plus the PK_ and IX_ entries.
			/// </summary>
			public static readonly string FK_Object_DBWriterSession = "FK_Object_DBWriterSession";
			public static readonly string FK_Object_ObjectType = "FK_Object_ObjectType";
			public static readonly string FK_ObjectAuditPropertyMap_ObjectType = "FK_ObjectAuditPropertyMap_ObjectType";
			public static readonly string FK_ObjectAuditPropertyMap_Property = "FK_ObjectAuditPropertyMap_Property";
			/// <summary>
			/// Five names share the FK_ObjectProperty_ prefix; FK_ObjectPropertyCreation_ and
			/// FK_ObjectPropertyModification_ below do not, because the character after
			/// ObjectProperty differs.
			/// </summary>
			public static readonly string FK_ObjectProperty_Object = "FK_ObjectProperty_Object";
			public static readonly string FK_ObjectProperty_ObjectParent = "FK_ObjectProperty_ObjectParent";
			public static readonly string FK_ObjectProperty_ObjectType = "FK_ObjectProperty_ObjectType";
			public static readonly string FK_ObjectProperty_ParentType = "FK_ObjectProperty_ParentType";
			public static readonly string FK_ObjectProperty_Property = "FK_ObjectProperty_Property";
			public static readonly string FK_ObjectPropertyCreation_DBWriterSession = "FK_ObjectPropertyCreation_DBWriterSession";
			public static readonly string FK_ObjectPropertyModification_DBWriterSession = "FK_ObjectPropertyModification_DBWriterSession";
			public static readonly string FK_ObjectTypes_Infrastructures = "FK_ObjectTypes_Infrastructures";
			/// <summary>
			/// Dashboard, Object and Report permissions each have a Role entry and a User entry
			/// here, and each of the three also appears under PK_ and under UniqueKey_ further
			/// down.
			/// </summary>
			public static readonly string FK_PermissionDashboard_Dashboard = "FK_PermissionDashboard_Dashboard";
			public static readonly string FK_PermissionDashboard_Role = "FK_PermissionDashboard_Role";
			public static readonly string FK_PermissionDashboard_User = "FK_PermissionDashboard_User";
			public static readonly string FK_PermissionObject_Object = "FK_PermissionObject_Object";
			public static readonly string FK_PermissionObject_Role = "FK_PermissionObject_Role";
			public static readonly string FK_PermissionObject_User = "FK_PermissionObject_User";
			public static readonly string FK_PermissionReport_Role = "FK_PermissionReport_Role";
			public static readonly string FK_PermissionReport_rs_Report = "FK_PermissionReport_rs_Report";
			public static readonly string FK_PermissionReport_User = "FK_PermissionReport_User";
			public static readonly string FK_PropertyObjectType_ObjectType = "FK_PropertyObjectType_ObjectType";
			public static readonly string FK_PropertyObjectType_Property = "FK_PropertyObjectType_Property";
			public static readonly string FK_PropertyPropertyGroup_Property = "FK_PropertyPropertyGroup_Property";
			public static readonly string FK_PropertyPropertyGroup_PropertyGroup = "FK_PropertyPropertyGroup_PropertyGroup";
			/// <summary>
			/// ReportingTaskSettings has five FK_ entries, one for each second part: Dashboard,
			/// Folder, SSRSReport, User and VMRReport.
			/// </summary>
			public static readonly string FK_ReportingTaskSettings_Dashboard = "FK_ReportingTaskSettings_Dashboard";
			public static readonly string FK_ReportingTaskSettings_Folder = "FK_ReportingTaskSettings_Folder";
			public static readonly string FK_ReportingTaskSettings_SSRSReport = "FK_ReportingTaskSettings_SSRSReport";
			public static readonly string FK_ReportingTaskSettings_User = "FK_ReportingTaskSettings_User";
			public static readonly string FK_ReportingTaskSettings_VMRReport = "FK_ReportingTaskSettings_VMRReport";
			public static readonly string FK_ReportTag_ReportTagList = "FK_ReportTag_ReportTagList";
			public static readonly string FK_ReportTag_rs_ReportDefinition = "FK_ReportTag_rs_ReportDefinition";
			public static readonly string FK_ResourceLibrary_ExtensionModule = "FK_ResourceLibrary_ExtensionModule";
			public static readonly string FK_ResourceLibrary_ResourceType = "FK_ResourceLibrary_ResourceType";
			public static readonly string FK_RootObjectVisibility_Object = "FK_RootObjectVisibility_Object";
			/// <summary>
			/// Both parts are rs_Folder. FK_rs_Report_rs_Report,
			/// FK_rs_ReportDefinition_rs_ReportDefinition and FK_TaskSession_TaskSession below have
			/// the same doubled shape.
			/// </summary>
			public static readonly string FK_rs_Folder_rs_Folder = "FK_rs_Folder_rs_Folder";
			public static readonly string FK_rs_Report_rs_Folder = "FK_rs_Report_rs_Folder";
			public static readonly string FK_rs_Report_rs_Report = "FK_rs_Report_rs_Report";
			public static readonly string FK_rs_Report_rs_ReportDefinition = "FK_rs_Report_rs_ReportDefinition";
			public static readonly string FK_rs_ReportDefinition_ExtensionItem = "FK_rs_ReportDefinition_ExtensionItem";
			public static readonly string FK_rs_ReportDefinition_rs_ReportDefinition = "FK_rs_ReportDefinition_rs_ReportDefinition";
			/// <summary>
			/// The two report-history names differ only in the second part, rs_Report versus
			/// vmr_Report, so a search for Report cannot pick one of them.
			/// </summary>
			public static readonly string FK_rs_ReportHistory_rs_Report = "FK_rs_ReportHistory_rs_Report";
			public static readonly string FK_rs_ReportHistory_vmr_Report = "FK_rs_ReportHistory_vmr_Report";
			public static readonly string FK_rs_ReportParameterValue_ExtensionItemParameter = "FK_rs_ReportParameterValue_ExtensionItemParameter";
			public static readonly string FK_rs_ReportParameterValue_rs_Report = "FK_rs_ReportParameterValue_rs_Report";
			public static readonly string FK_SessionLog_TaskSession = "FK_SessionLog_TaskSession";
			public static readonly string FK_Task_EmailMessageSettings = "FK_Task_EmailMessageSettings";
			public static readonly string FK_Task_ReportingTaskSettings = "FK_Task_ReportingTaskSettings";
			/// <summary>
			/// Four TaskContainer entries end in _Task. TaskContainerBackup, TaskContainerHyperV
			/// and TaskContainerVCloud each also have a PK_ entry with the same middle part.
			/// </summary>
			public static readonly string FK_TaskContainer_Task = "FK_TaskContainer_Task";
			public static readonly string FK_TaskContainerBackup_Task = "FK_TaskContainerBackup_Task";
			public static readonly string FK_TaskContainerHyperV_Task = "FK_TaskContainerHyperV_Task";
			public static readonly string FK_TaskContainerVCloud_Task = "FK_TaskContainerVCloud_Task";
			public static readonly string FK_TaskSession_Statuses = "FK_TaskSession_Statuses";
			/// <summary>
			/// After FK_ this name holds four underscore-separated words, TaskSession, Tasks,
			/// TaskID and ID, so it does not follow the two-part reading, and a parser built on
			/// that reading would misplace its parts.
			/// </summary>
			public static readonly string FK_TaskSession_Tasks_TaskID_ID = "FK_TaskSession_Tasks_TaskID_ID";
			public static readonly string FK_TaskSession_TaskSession = "FK_TaskSession_TaskSession";
			public static readonly string FK_UITreeCache_Object = "FK_UITreeCache_Object";
			public static readonly string FK_UITreeCache_Parent = "FK_UITreeCache_Parent";
			public static readonly string FK_UserRole_Role = "FK_UserRole_Role";
			public static readonly string FK_UserRole_User = "FK_UserRole_User";
			public static readonly string FK_VideoReportData_ClusterObject = "FK_VideoReportData_ClusterObject";
			public static readonly string FK_VideoReportData_DBWriterSession = "FK_VideoReportData_DBWriterSession";
			public static readonly string FK_VideoReportData_HostObject = "FK_VideoReportData_HostObject";
			/// <summary>
			/// Lower-case parts such as vmr_ and rs_ sit beside upper-case ones such as DB. Because
			/// == and string.Equals compare ordinally and case-sensitively, matching a name
			/// reported in other casing needs StringComparison.OrdinalIgnoreCase.
			/// </summary>
			public static readonly string FK_vmr_Report_DBWriterSession = "FK_vmr_Report_DBWriterSession";
			public static readonly string FK_vmr_Report_rs_Folder = "FK_vmr_Report_rs_Folder";
			/// <summary>
			/// This is the only IX_ entry; it shares DBWriterSession with a PK_ entry and several
			/// FK_ entries.
			/// </summary>
			public static readonly string IX_DBWriterSession = "IX_DBWriterSession";
			/// <summary>
			/// PK_ entries do not always reuse the wording of the FK_ entries for the same table.
			/// PK_Objects and PK_ObjectProperties sit beside FK_Object_ObjectType and
			/// FK_ObjectProperty_Object, so one kind of name cannot be built from the other by
			/// string rules.
			/// </summary>
			public static readonly string PK_CacheProcedures = "PK_CacheProcedures";
			public static readonly string PK_Dashboard = "PK_Dashboard";
			public static readonly string PK_DashboardImage = "PK_DashboardImage";
			public static readonly string PK_DashboardWidget = "PK_DashboardWidget";
			public static readonly string PK_DashboardWidgetParameterValue = "PK_DashboardWidgetParameterValue";
			public static readonly string PK_DatastoresToIgnore = "PK_DatastoresToIgnore";
			public static readonly string PK_DBWriterSession = "PK_DBWriterSession";
			public static readonly string PK_EmailMessageSettings = "PK_EmailMessageSettings";
			public static readonly string PK_ExtensionItemParameter = "PK_ExtensionItemParameter";
			public static readonly string PK_ExtensionItemWidget = "PK_ExtensionItemWidget";
			public static readonly string PK_ExtensionModuleType = "PK_ExtensionModuleType";
			public static readonly string PK_ExtensionParameterType = "PK_ExtensionParameterType";
			public static readonly string PK_ExtentionItem = "PK_ExtentionItem";
			public static readonly string PK_ExtentionModule = "PK_ExtentionModule";
			public static readonly string PK_Infrastructures = "PK_Infrastructures";
			public static readonly string PK_LicensedHost = "PK_LicensedHost";
			public static readonly string PK_LicensedHyperVHost = "PK_LicensedHyperVHost";
			public static readonly string PK_NotificationSettings = "PK_NotificationSettings";
			public static readonly string PK_ObjectAuditPropertyMap = "PK_ObjectAuditPropertyMap";
			public static readonly string PK_ObjectProperties = "PK_ObjectProperties";
			public static readonly string PK_Objects = "PK_Objects";
			public static readonly string PK_ObjectTypes = "PK_ObjectTypes";
			public static readonly string PK_PermissionDashboard = "PK_PermissionDashboard";
			public static readonly string PK_PermissionObject = "PK_PermissionObject";
			public static readonly string PK_PermissionReport = "PK_PermissionReport";
			public static readonly string PK_Properties = "PK_Properties";
			public static readonly string PK_PropertyGroup = "PK_PropertyGroup";
			public static readonly string PK_PropertyObjectType = "PK_PropertyObjectType";
			public static readonly string PK_PropertyPropertyGroup = "PK_PropertyPropertyGroup";
			/// <summary>
			/// These three ReportCache keys share the _Users suffix and differ only in the middle
			/// part: Audit, BackupJobChangeTracking and BackupRestoreSession.
			/// </summary>
			public static readonly string PK_ReportCache_Audit_Users = "PK_ReportCache_Audit_Users";
			public static readonly string PK_ReportCache_BackupJobChangeTracking_Users = "PK_ReportCache_BackupJobChangeTracking_Users";
			public static readonly string PK_ReportCache_BackupRestoreSession_Users = "PK_ReportCache_BackupRestoreSession_Users";
			public static readonly string PK_ReporterMonitorMapping = "PK_ReporterMonitorMapping";
			public static readonly string PK_ReportingTaskSettings = "PK_ReportingTaskSettings";
			public static readonly string PK_ReportTag = "PK_ReportTag";
			public static readonly string PK_ReportTagList = "PK_ReportTagList";
			public static readonly string PK_ResourceLibrary = "PK_ResourceLibrary";
			public static readonly string PK_ResourceType = "PK_ResourceType";
			public static readonly string PK_Role = "PK_Role";
			public static readonly string PK_RootObjectVisibility = "PK_RootObjectVisibility";
			public static readonly string PK_rs_Folder = "PK_rs_Folder";
			public static readonly string PK_rs_Report = "PK_rs_Report";
			public static readonly string PK_rs_ReportDefinition = "PK_rs_ReportDefinition";
			public static readonly string PK_rs_ReportParameterValue = "PK_rs_ReportParameterValue";
			public static readonly string PK_Servers = "PK_Servers";
			public static readonly string PK_ServiceState = "PK_ServiceState";
			public static readonly string PK_SessionLogs = "PK_SessionLogs";
			public static readonly string PK_Statuses = "PK_Statuses";
			public static readonly string PK_TaskContainerBackup = "PK_TaskContainerBackup";
			public static readonly string PK_TaskContainerHyperV = "PK_TaskContainerHyperV";
			public static readonly string PK_TaskContainerVCloud = "PK_TaskContainerVCloud";
			public static readonly string PK_Tasks = "PK_Tasks";
			public static readonly string PK_TaskSession = "PK_TaskSession";
			public static readonly string PK_UITreeCache = "PK_UITreeCache";
			public static readonly string PK_UserChain = "PK_UserChain";
			public static readonly string PK_UserRole = "PK_UserRole";
			public static readonly string PK_VideoReportData = "PK_VideoReportData";
			public static readonly string PK_vmr_Report = "PK_vmr_Report";
			/// <summary>
			/// Seven UniqueKey_ entries close the list. The prefix is the full word UniqueKey_, so
			/// a check for a short form such as UK_ or UQ_ finds none of them.
			/// </summary>
			public static readonly string UniqueKey_DashboardWidgetDataField = "UniqueKey_DashboardWidgetDataField";
			public static readonly string UniqueKey_PermissionDasboard = "UniqueKey_PermissionDasboard";
			public static readonly string UniqueKey_PermissionObject = "UniqueKey_PermissionObject";
			public static readonly string UniqueKey_PermissionReport = "UniqueKey_PermissionReport";
			/// <summary>
			/// Role, rs_Folder and UserRole each have both a PK_ entry and a UniqueKey_ entry, so
			/// the table part alone does not say which of the two constraints a name refers to.
			/// </summary>
			public static readonly string UniqueKey_Role = "UniqueKey_Role";
			public static readonly string UniqueKey_rs_Folder = "UniqueKey_rs_Folder";
			public static readonly string UniqueKey_UserRole = "UniqueKey_UserRole";
		}
	}
