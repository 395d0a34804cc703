namespace DBReporter.DataAdapters {

	/// <summary>
	/// SiteName is sized 1024, which matches ObjectKey in ExcludedNodeFields and SampleSignature in
	/// DashboardFields.
	/// </summary>
	public static class BusinessviewTaskContainersFields
	{
		/// <summary>
		/// Site name reference column name
		/// </summary>
		public const string SiteName = "SiteName";
		/// <summary>
		/// Site name reference column size
		/// </summary>
		public const int SiteNameLength = 1024;
	}

	/// <summary>
	/// Update, Rollback and Commit are each sized 128. A name longer than that will not fit the
	/// column.
	/// </summary>
	public static class CacheProceduresFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// ExtensionModule reference column name
		/// </summary>
		public const string ExtensionModule = "ExtensionModule";
		/// <summary>
		/// Update column name
		/// </summary>
		public const string Update = "Update";
		/// <summary>
		/// Update column size
		/// </summary>
		public const int UpdateLength = 128;
		/// <summary>
		/// Rollback column name
		/// </summary>
		public const string Rollback = "Rollback";
		/// <summary>
		/// Rollback column size
		/// </summary>
		public const int RollbackLength = 128;
		/// <summary>
		/// Commit column name
		/// </summary>
		public const string Commit = "Commit";
		/// <summary>
		/// Commit column size
		/// </summary>
		public const int CommitLength = 128;
	}

	/// <summary>
	/// Every member here is a column name, and no size constants are given.
	/// </summary>
	public static class ChainFields
	{
		/// <summary>
		/// ChainID column name
		/// </summary>
		public const string ChainID = "ChainID";
		/// <summary>
		/// ParentType column name
		/// </summary>
		public const string ParentType = "ParentType";
		/// <summary>
		/// ChildType column name
		/// </summary>
		public const string ChildType = "ChildType";
		/// <summary>
		/// IgnoreParent column name
		/// </summary>
		public const string IgnoreParent = "IgnoreParent";
		/// <summary>
		/// IgnoreChild column name
		/// </summary>
		public const string IgnoreChild = "IgnoreChild";
	}

	/// <summary>
	/// The names map the writer session ID to its TaskSession column, and no sizes are defined.
	/// </summary>
	public static class DBWriterSessionFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// TaskSession column name
		/// </summary>
		public const string TaskSession = "TaskSession";
	}

	/// <summary>
	/// Column names and sizes for the dashboard table. A size of -1 marks an unbounded column, as
	/// for Config, which follows the SQL Server convention of -1 for max-length parameters in
	/// Microsoft.Data.SqlClient. Bounded sizes such as NameLength = 255 give the longest value a
	/// parameter can carry. A string of 300 characters bound with size 255 would be cut or rejected
	/// before it reached the column.
	/// </summary>
	public static class DashboardFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// Author column name
		/// </summary>
		public const string Author = "Author";
		/// <summary>
		/// Author column size
		/// </summary>
		public const int AuthorLength = 500;
		/// <summary>
		/// Config column name
		/// </summary>
		public const string Config = "Config";
		/// <summary>
		/// Config column size
		/// </summary>
		public const int ConfigLength = -1;
		/// <summary>
		/// Name column name
		/// </summary>
		public const string Name = "Name";
		/// <summary>
		/// Name column size
		/// </summary>
		public const int NameLength = 255;
		/// <summary>
		/// Deleted column name
		/// </summary>
		public const string Deleted = "Deleted";
		/// <summary>
		/// Position column name
		/// </summary>
		public const string Position = "Position";
		/// <summary>
		/// DashboardImage reference column name
		/// </summary>
		public const string DashboardImage = "DashboardImage";
		/// <summary>
		/// Infrastructure column name
		/// </summary>
		public const string Infrastructure = "Infrastructure";
		/// <summary>
		/// SampleSignature column name
		/// </summary>
		public const string SampleSignature = "SampleSignature";
		/// <summary>
		/// SampleSignature column size
		/// </summary>
		public const int SampleSignatureLength = 1024;
		/// <summary>
		/// DashboardColor column name
		/// </summary>
		public const string DashboardColor = "DashboardColor";
		/// <summary>
		/// DashboardColor column size
		/// </summary>
		public const int DashboardColorLength = 10;
		/// <summary>
		/// Publish column name
		/// </summary>
		public const string Publish = "Publish";
		/// <summary>
		/// DashboardImageHover column name
		/// </summary>
		public const string DashboardImageHover = "DashboardImageHover";
	}

	/// <summary>
	/// Only column names are defined here, so neither column has a declared text size.
	/// </summary>
	public static class DashboardImageFields
	{
		/// <summary>
		/// ResourceLibrary column name
		/// </summary>
		public const string ResourceLibrary = "ResourceLibrary";
		/// <summary>
		/// Custom column name
		/// </summary>
		public const string Custom = "Custom";
	}

	/// <summary>
	/// FieldName holds up to 340 characters and AggregateFunction up to 100.
	/// </summary>
	public static class DashboardWidgetDataFieldFields
	{
		/// <summary>
		/// DashboardWidget reference column name
		/// </summary>
		public const string DashboardWidget = "DashboardWidget";
		/// <summary>
		/// FieldType column name
		/// </summary>
		public const string FieldType = "FieldType";
		/// <summary>
		/// FieldName column name
		/// </summary>
		public const string FieldName = "FieldName";
		/// <summary>
		/// FieldName column size
		/// </summary>
		public const int FieldNameLength = 340;
		/// <summary>
		/// AggregateFunction column name
		/// </summary>
		public const string AggregateFunction = "AggregateFunction";
		/// <summary>
		/// AggregateFunction column size
		/// </summary>
		public const int AggregateFunctionLength = 100;
	}

	/// <summary>
	/// Caption and ReportDatasource use size -1, so they are unbounded and take any length. Other
	/// names here carry no size constant, which means their columns are not sized text columns.
	/// </summary>
	public static class DashboardWidgetFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// Dashboard reference column name
		/// </summary>
		public const string Dashboard = "Dashboard";
		/// <summary>
		/// ExtensionItemWidget reference column name
		/// </summary>
		public const string ExtensionItemWidget = "ExtensionItemWidget";
		/// <summary>
		/// Caption column name
		/// </summary>
		public const string Caption = "Caption";
		/// <summary>
		/// Caption column size
		/// </summary>
		public const int CaptionLength = -1;
		/// <summary>
		/// Height column name
		/// </summary>
		public const string Height = "Height";
		/// <summary>
		/// ColumnIndex column name
		/// </summary>
		public const string ColumnIndex = "ColumnIndex";
		/// <summary>
		/// Position column name
		/// </summary>
		public const string Position = "Position";
		/// <summary>
		/// User column name
		/// </summary>
		public const string User = "User";
		/// <summary>
		/// Report column name
		/// </summary>
		public const string Report = "Report";
		/// <summary>
		/// ReportIsCustom column name
		/// </summary>
		public const string ReportIsCustom = "ReportIsCustom";
		/// <summary>
		/// ReportDatasource column name
		/// </summary>
		public const string ReportDatasource = "ReportDatasource";
		/// <summary>
		/// ReportDatasource column size
		/// </summary>
		public const int ReportDatasourceLength = -1;
	}

	/// <summary>
	/// Both Value and AdditionalValue are unbounded (-1), so one widget parameter value can hold
	/// text of any length. The row is keyed through its DashboardWidget and ExtensionItemParameter
	/// references.
	/// </summary>
	public static class DashboardWidgetParameterValueFields
	{
		/// <summary>
		/// DashboardWidget reference column name
		/// </summary>
		public const string DashboardWidget = "DashboardWidget";
		/// <summary>
		/// ExtensionItemParameter reference column name
		/// </summary>
		public const string ExtensionItemParameter = "ExtensionItemParameter";
		/// <summary>
		/// Value column name
		/// </summary>
		public const string Value = "Value";
		/// <summary>
		/// Value column size
		/// </summary>
		public const int ValueLength = -1;
		/// <summary>
		/// AdditionalValue column name
		/// </summary>
		public const string AdditionalValue = "AdditionalValue";
		/// <summary>
		/// AdditionalValue column size
		/// </summary>
		public const int AdditionalValueLength = -1;
	}

	/// <summary>
	/// The constant keeps the snake_case spelling current_version because it has to match the
	/// column name exactly.
	/// </summary>
	public static class DatabaseVersionFields
	{
		/// <summary>
		/// current_version column name
		/// </summary>
		public const string current_version = "current_version";
	}

	/// <summary>
	/// Name is capped at 300. Each row is linked through the TaskContainer reference.
	/// </summary>
	public static class DatastoresToIgnoreFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// Name column name
		/// </summary>
		public const string Name = "Name";
		/// <summary>
		/// Name column size
		/// </summary>
		public const int NameLength = 300;
		/// <summary>
		/// TaskContainer reference column name
		/// </summary>
		public const string TaskContainer = "TaskContainer";
	}

	/// <summary>
	/// The recipient fields To, Cc and Bcc each hold at most 500 characters, so together they can
	/// hold up to 1500. Each address list has to fit its own column on its own. Subject is capped
	/// at 300.
	/// </summary>
	public static class EmailMessageSettingsFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// To column name
		/// </summary>
		public const string To = "To";
		/// <summary>
		/// To column size
		/// </summary>
		public const int ToLength = 500;
		/// <summary>
		/// Subject column name
		/// </summary>
		public const string Subject = "Subject";
		/// <summary>
		/// Subject column size
		/// </summary>
		public const int SubjectLength = 300;
		/// <summary>
		/// Cc column name
		/// </summary>
		public const string Cc = "Cc";
		/// <summary>
		/// Cc column size
		/// </summary>
		public const int CcLength = 500;
		/// <summary>
		/// Bcc column name
		/// </summary>
		public const string Bcc = "Bcc";
		/// <summary>
		/// Bcc column size
		/// </summary>
		public const int BccLength = 500;
	}

	/// <summary>
	/// EventType is capped at 100 characters. ParentTypeID and ChildTypeID carry no size.
	/// </summary>
	public static class EventPropagationMapFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// ParentTypeID column name
		/// </summary>
		public const string ParentTypeID = "ParentTypeID";
		/// <summary>
		/// ChildTypeID column name
		/// </summary>
		public const string ChildTypeID = "ChildTypeID";
		/// <summary>
		/// EventType column name
		/// </summary>
		public const string EventType = "EventType";
		/// <summary>
		/// EventType column size
		/// </summary>
		public const int EventTypeLength = 100;
	}

	/// <summary>
	/// ObjectKey allows up to 1024 characters, so longer keys will not fit.
	/// </summary>
	public static class ExcludedNodeFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// ObjectKey column name
		/// </summary>
		public const string ObjectKey = "ObjectKey";
		/// <summary>
		/// ObjectKey column size
		/// </summary>
		public const int ObjectKeyLength = 1024;
	}

	/// <summary>
	/// Only column names are defined, and none of these columns has a size constant.
	/// </summary>
	public static class ExtensionItemFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// ExtensionModule reference column name
		/// </summary>
		public const string ExtensionModule = "ExtensionModule";
		/// <summary>
		/// Deleted column name
		/// </summary>
		public const string Deleted = "Deleted";
		/// <summary>
		/// SIDVisibility column name
		/// </summary>
		public const string SIDVisibility = "SIDVisibility";
		/// <summary>
		/// ObjectType column name
		/// </summary>
		public const string ObjectType = "ObjectType";
		/// <summary>
		/// FreeVersion column name
		/// </summary>
		public const string FreeVersion = "FreeVersion";
	}

	/// <summary>
	/// Text columns for extension item parameters mostly hold up to 300 characters. The exceptions
	/// are Validator at 2048, EmptyText, PostfixText and Dependence at 150, ValueType at 10, and
	/// DefaultValue, which is unbounded (-1). Each length has to match the database column so that
	/// bound parameters fit. SQLSelectCommand is capped at 300 characters, so a longer command text
	/// will not fit.
	/// </summary>
	public static class ExtensionItemParameterFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// ExtensionItem reference column name
		/// </summary>
		public const string ExtensionItem = "ExtensionItem";
		/// <summary>
		/// ExtensionParameterType reference column name
		/// </summary>
		public const string ExtensionParameterType = "ExtensionParameterType";
		/// <summary>
		/// Name column name
		/// </summary>
		public const string Name = "Name";
		/// <summary>
		/// Name column size
		/// </summary>
		public const int NameLength = 300;
		/// <summary>
		/// ParamName column name
		/// </summary>
		public const string ParamName = "ParamName";
		/// <summary>
		/// ParamName column size
		/// </summary>
		public const int ParamNameLength = 300;
		/// <summary>
		/// Index column name
		/// </summary>
		public const string Index = "Index";
		/// <summary>
		/// Required column name
		/// </summary>
		public const string Required = "Required";
		/// <summary>
		/// EmptyText column name
		/// </summary>
		public const string EmptyText = "EmptyText";
		/// <summary>
		/// EmptyText column size
		/// </summary>
		public const int EmptyTextLength = 150;
		/// <summary>
		/// ColumnIndex column name
		/// </summary>
		public const string ColumnIndex = "ColumnIndex";
		/// <summary>
		/// PageIndex column name
		/// </summary>
		public const string PageIndex = "PageIndex";
		/// <summary>
		/// PostfixText column name
		/// </summary>
		public const string PostfixText = "PostfixText";
		/// <summary>
		/// PostfixText column size
		/// </summary>
		public const int PostfixTextLength = 150;
		/// <summary>
		/// MinValue column name
		/// </summary>
		public const string MinValue = "MinValue";
		/// <summary>
		/// MaxValue column name
		/// </summary>
		public const string MaxValue = "MaxValue";
		/// <summary>
		/// LabelWidth column name
		/// </summary>
		public const string LabelWidth = "LabelWidth";
		/// <summary>
		/// ParameterWidth column name
		/// </summary>
		public const string ParameterWidth = "ParameterWidth";
		/// <summary>
		/// Dependence column name
		/// </summary>
		public const string Dependence = "Dependence";
		/// <summary>
		/// Dependence column size
		/// </summary>
		public const int DependenceLength = 150;
		/// <summary>
		/// Visible column name
		/// </summary>
		public const string Visible = "Visible";
		/// <summary>
		/// Group column name
		/// </summary>
		public const string Group = "Group";
		/// <summary>
		/// Group column size
		/// </summary>
		public const int GroupLength = 300;
		/// <summary>
		/// Postback column name
		/// </summary>
		public const string Postback = "Postback";
		/// <summary>
		/// Postback column size
		/// </summary>
		public const int PostbackLength = 300;
		/// <summary>
		/// SPParamName column name
		/// </summary>
		public const string SPParamName = "SPParamName";
		/// <summary>
		/// SPParamName column size
		/// </summary>
		public const int SPParamNameLength = 300;
		/// <summary>
		/// Validator column name
		/// </summary>
		public const string Validator = "Validator";
		/// <summary>
		/// Validator column size
		/// </summary>
		public const int ValidatorLength = 2048;
		/// <summary>
		/// DefaultValue column name
		/// </summary>
		public const string DefaultValue = "DefaultValue";
		/// <summary>
		/// DefaultValue column size
		/// </summary>
		public const int DefaultValueLength = -1;
		/// <summary>
		/// ValueType column name
		/// </summary>
		public const string ValueType = "ValueType";
		/// <summary>
		/// ValueType column size
		/// </summary>
		public const int ValueTypeLength = 10;
		/// <summary>
		/// SQLSelectCommand column name
		/// </summary>
		public const string SQLSelectCommand = "SQLSelectCommand";
		/// <summary>
		/// SQLSelectCommand column size
		/// </summary>
		public const int SQLSelectCommandLength = 300;
	}

	/// <summary>
	/// Description is capped at 2048 characters, while DisplayName is unbounded (-1). SourceCode,
	/// CSS and PreviewImage carry no size constant, so no length is given for them.
	/// </summary>
	public static class ExtensionItemWidgetFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// Name column name
		/// </summary>
		public const string Name = "Name";
		/// <summary>
		/// Name column size
		/// </summary>
		public const int NameLength = 300;
		/// <summary>
		/// Description column name
		/// </summary>
		public const string Description = "Description";
		/// <summary>
		/// Description column size
		/// </summary>
		public const int DescriptionLength = 2048;
		/// <summary>
		/// IsCustom column name
		/// </summary>
		public const string IsCustom = "IsCustom";
		/// <summary>
		/// SourceCode column name
		/// </summary>
		public const string SourceCode = "SourceCode";
		/// <summary>
		/// CSS column name
		/// </summary>
		public const string CSS = "CSS";
		/// <summary>
		/// PreviewImage column name
		/// </summary>
		public const string PreviewImage = "PreviewImage";
		/// <summary>
		/// DisplayName column name
		/// </summary>
		public const string DisplayName = "DisplayName";
		/// <summary>
		/// DisplayName column size
		/// </summary>
		public const int DisplayNameLength = -1;
		/// <summary>
		/// ExtensionItem column name
		/// </summary>
		public const string ExtensionItem = "ExtensionItem";
		/// <summary>
		/// Infrastructure column name
		/// </summary>
		public const string Infrastructure = "Infrastructure";
		/// <summary>
		/// ReportBased column name
		/// </summary>
		public const string ReportBased = "ReportBased";
	}

	/// <summary>
	/// Signature and Description are unbounded (-1), while Name is capped at 300 and UID at 100.
	/// Version and Order have no size constant, so they are not sized text columns.
	/// </summary>
	public static class ExtensionModuleFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// ExtensionModuleType reference column name
		/// </summary>
		public const string ExtensionModuleType = "ExtensionModuleType";
		/// <summary>
		/// Name column name
		/// </summary>
		public const string Name = "Name";
		/// <summary>
		/// Name column size
		/// </summary>
		public const int NameLength = 300;
		/// <summary>
		/// Version column name
		/// </summary>
		public const string Version = "Version";
		/// <summary>
		/// Basic column name
		/// </summary>
		public const string Basic = "Basic";
		/// <summary>
		/// Signature column name
		/// </summary>
		public const string Signature = "Signature";
		/// <summary>
		/// Signature column size
		/// </summary>
		public const int SignatureLength = -1;
		/// <summary>
		/// Deleted column name
		/// </summary>
		public const string Deleted = "Deleted";
		/// <summary>
		/// FreeVersion column name
		/// </summary>
		public const string FreeVersion = "FreeVersion";
		/// <summary>
		/// Description column name
		/// </summary>
		public const string Description = "Description";
		/// <summary>
		/// Description column size
		/// </summary>
		public const int DescriptionLength = -1;
		/// <summary>
		/// PreviewImage column name
		/// </summary>
		public const string PreviewImage = "PreviewImage";
		/// <summary>
		/// UID column name
		/// </summary>
		public const string UID = "UID";
		/// <summary>
		/// UID column size
		/// </summary>
		public const int UIDLength = 100;
		/// <summary>
		/// Order column name
		/// </summary>
		public const string Order = "Order";
		/// <summary>
		/// Infrastructure column name
		/// </summary>
		public const string Infrastructure = "Infrastructure";
		/// <summary>
		/// SIDVisibility column name
		/// </summary>
		public const string SIDVisibility = "SIDVisibility";
	}

	/// <summary>
	/// Name is capped at 300, the same as ExtensionModuleFields.Name.
	/// </summary>
	public static class ExtensionModuleTypeFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// Name column name
		/// </summary>
		public const string Name = "Name";
		/// <summary>
		/// Name column size
		/// </summary>
		public const int NameLength = 300;
	}

	/// <summary>
	/// Behavior allows at most 32 characters, which is much shorter than Name at 300. Values
	/// written there have to stay within that limit.
	/// </summary>
	public static class ExtensionParameterTypeFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// Name column name
		/// </summary>
		public const string Name = "Name";
		/// <summary>
		/// Name column size
		/// </summary>
		public const int NameLength = 300;
		/// <summary>
		/// SourceCode column name
		/// </summary>
		public const string SourceCode = "SourceCode";
		/// <summary>
		/// IsCustom column name
		/// </summary>
		public const string IsCustom = "IsCustom";
		/// <summary>
		/// CSS column name
		/// </summary>
		public const string CSS = "CSS";
		/// <summary>
		/// HasExternalStore column name
		/// </summary>
		public const string HasExternalStore = "HasExternalStore";
		/// <summary>
		/// HasSaveProcedure column name
		/// </summary>
		public const string HasSaveProcedure = "HasSaveProcedure";
		/// <summary>
		/// Behavior column name
		/// </summary>
		public const string Behavior = "Behavior";
		/// <summary>
		/// Behavior column size
		/// </summary>
		public const int BehaviorLength = 32;
	}

	/// <summary>
	/// Name is capped at 255, matching DashboardFields.NameLength rather than the 300 used by the
	/// extension tables.
	/// </summary>
	public static class InfrastructuresFields
	{
		/// <summary>
		/// ID column name
		/// </summary>
		public const string ID = "ID";
		/// <summary>
		/// Name column name
		/// </summary>
		public const string Name = "Name";
		/// <summary>
		/// Name column size
		/// </summary>
		public const int NameLength = 255;
	}
}
