/*
 * Wraps database routines named under "reporter" as small typed classes, so callers set C#
 * properties instead of building parameter lists by hand. Each class is sealed, derives from
 * PRBase and passes its routine name, such as "reporter.DeleteUser", to the base constructor. Its
 * parameterless constructor then registers the routine's parameters with AddParameter. The other
 * constructors chain to it first, so the parameters exist before SetConnection, SetTransaction or
 * SetValue runs. Properties write values through SetValue under the same "@" names used at
 * registration, and only the InputOutput "@result" parameters can be read back through GetValue.
 */
namespace DBReporter.DataAdapters {
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    
    
    /// <summary>
    /// Binds "reporter.bv_GetTree" with an integer session value and a string SID; callers use it
    /// through the write-only properties below.
    /// </summary>
    public sealed  class bv_GetTree : PRBase {
        
        /// <summary>
        /// Registers both parameters before any other constructor body runs, because every other
        /// constructor here reaches this one through this(...).
        /// </summary>
        public bv_GetTree() : 
                base("reporter.bv_GetTree") {
            // The Int32 argument pattern used throughout the file is 10, 0, 0, while string
            // parameters put a non-zero number in the last slot instead (200 for SID here).
            AddParameter("@SessionId", ParameterDirection.Input, "SessionId", DbType.Int32, 10, 0, 0);
            // The last argument for SID differs by class: 200 here, 500 in CheckReportPermissions
            // and 64 in CheckUserPermissionsResolved, so a value that fits one wrapper's setting
            // need not fit another's.
            AddParameter("@SID", ParameterDirection.Input, "SID", DbType.String, 0, 0, 200);
        }
        
        /// <summary>
        /// Chains to the parameterless constructor first, so the parameter list is complete before
        /// the connection is attached.
        /// </summary>
        public bv_GetTree(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        /// <summary>
        /// Attaches the connection before the transaction; this two-step order is repeated in every
        /// transaction constructor of the file.
        /// </summary>
        public bv_GetTree(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Chains through this(connection), which in turn runs this(), so by the time SessionId and
        /// SID are assigned both "@" parameters are registered. There is no overload taking values
        /// and a transaction together; use the transaction constructor and then set the properties.
        /// </summary>
        public bv_GetTree(SqlConnection connection, int _sessionId, string _sid) : 
                this(connection) {
            SessionId = _sessionId;
            SID = _sid;
        }
        
        public int SessionId {
            set {
                SetValue("@SessionId", value);
            }
        }
        
        /// <summary>
        /// The string passes through to SetValue unchanged; nothing here trims it or checks its
        /// length against the 200 registered above.
        /// </summary>
        public string SID {
            set {
                SetValue("@SID", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.CheckPermissions" with one Input integer, BindID, and exposes no output
    /// value, so whatever the routine returns is not surfaced by a property here.
    /// </summary>
    public sealed  class CheckPermissions : PRBase {
        
        public CheckPermissions() : 
                base("reporter.CheckPermissions") {
            // The "@BindID" key is the same string the BindID setter passes to SetValue; the two
            // are kept identical.
            AddParameter("@BindID", ParameterDirection.Input, "BindID", DbType.Int32, 10, 0, 0);
        }
        
        public CheckPermissions(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public CheckPermissions(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public CheckPermissions(SqlConnection connection, int _bindID) : 
                this(connection) {
            BindID = _bindID;
        }
        
        /// <summary>
        /// Write-only, like every property in this class.
        /// </summary>
        public int BindID {
            set {
                SetValue("@BindID", value);
            }
        }
    }
    
    public sealed  class CheckReportPermissions : PRBase {
        
        public CheckReportPermissions() : 
                base("reporter.CheckReportPermissions") {
            AddParameter("@ReportId", ParameterDirection.Input, "ReportId", DbType.Int32, 10, 0, 0);
            // The SID limit here is 500, larger than the 200 used by bv_GetTree for a parameter of
            // the same name.
            AddParameter("@SID", ParameterDirection.Input, "SID", DbType.String, 0, 0, 500);
            // InputOutput means a value is sent in as well as read back, which is why the value
            // constructor below demands an initial result even though it is also an answer.
            AddParameter("@result", ParameterDirection.InputOutput, "result", DbType.Int32, 10, 0, 0);
        }
        
        public CheckReportPermissions(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public CheckReportPermissions(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public CheckReportPermissions(SqlConnection connection, int _reportId, string _sid, int _result) : 
                this(connection) {
            ReportId = _reportId;
            SID = _sid;
            result = _result;
        }
        
        public int ReportId {
            set {
                SetValue("@ReportId", value);
            }
        }
        
        /// <summary>
        /// Independent of the SID property on bv_GetTree even though the names match; each instance
        /// holds its own parameter list.
        /// </summary>
        public string SID {
            set {
                SetValue("@SID", value);
            }
        }
        
        /// <summary>
        /// The only members in the file with a getter are this one and
        /// CheckServerCollection.result, both backed by an InputOutput parameter.
        /// </summary>
        public int result {
            get {
                // The cast unboxes the object from GetValue, so it succeeds only for a boxed int:
                // a boxed 1 gives 1, DBNull.Value or a boxed long throws InvalidCastException, and
                // null throws NullReferenceException.
                return ((int)(GetValue("@result")));
            }
            // Writes the outgoing half of the InputOutput value; reading result immediately
            // afterwards returns whatever GetValue now holds for "@result".
            set {
                SetValue("@result", value);
            }
        }
    }
    
    public sealed  class CheckServerCollection : PRBase {
        
        public CheckServerCollection() : 
                base("reporter.CheckServerCollection") {
            // Registered with 255 in the last slot, the same figure used for "@Host" in
            // DeleteNonExistingLicensedHosts.
            AddParameter("@Server", ParameterDirection.Input, "Server", DbType.String, 0, 0, 255);
            // Second InputOutput parameter of the file; it is read through the result getter
            // below.
            AddParameter("@result", ParameterDirection.InputOutput, "result", DbType.Int32, 10, 0, 0);
        }
        
        public CheckServerCollection(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public CheckServerCollection(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Sets Server and then result after the connection is attached; both parameters already
        /// exist because this(connection) ran this() first.
        /// </summary>
        public CheckServerCollection(SqlConnection connection, string _server, int _result) : 
                this(connection) {
            Server = _server;
            result = _result;
        }
        
        public string Server {
            set {
                SetValue("@Server", value);
            }
        }
        
        /// <summary>
        /// Same getter rule as CheckReportPermissions.result: only a boxed int unboxes without an
        /// exception.
        /// </summary>
        public int result {
            get {
                return ((int)(GetValue("@result")));
            }
            set {
                SetValue("@result", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.CheckUserPermissionsResolved" with a single string SID and no readable
    /// value.
    /// </summary>
    public sealed  class CheckUserPermissionsResolved : PRBase {
        
        public CheckUserPermissionsResolved() : 
                base("reporter.CheckUserPermissionsResolved") {
            // The last argument is 64 here, the smallest of the SID settings in the file.
            AddParameter("@SID", ParameterDirection.Input, "SID", DbType.String, 0, 0, 64);
        }
        
        public CheckUserPermissionsResolved(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public CheckUserPermissionsResolved(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public CheckUserPermissionsResolved(SqlConnection connection, string _sid) : 
                this(connection) {
            SID = _sid;
        }
        
        public string SID {
            set {
                SetValue("@SID", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.CleanResourceLibraryItems" with one integer, ID.
    /// </summary>
    public sealed  class CleanResourceLibraryItems : PRBase {
        
        public CleanResourceLibraryItems() : 
                base("reporter.CleanResourceLibraryItems") {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
        }
        
        public CleanResourceLibraryItems(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public CleanResourceLibraryItems(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public CleanResourceLibraryItems(SqlConnection connection, int _id) : 
                this(connection) {
            ID = _id;
        }
        
        public int ID {
            set {
                SetValue("@ID", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.ClearBackupServerTasksUnderEM", which takes no parameters; the class only
    /// carries the routine name, a connection and optionally a transaction.
    /// </summary>
    public sealed  class ClearBackupServerTasksUnderEM : PRBase {
        
        /// <summary>
        /// Passes only the routine name; with no AddParameter call there is nothing for SetValue to
        /// target in this class.
        /// </summary>
        public ClearBackupServerTasksUnderEM() : 
                base("reporter.ClearBackupServerTasksUnderEM") {
        }
        
        public ClearBackupServerTasksUnderEM(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public ClearBackupServerTasksUnderEM(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
    }
    
    /// <summary>
    /// Parameterless wrapper for "reporter.ClearDeletedDashboards"; configure it with a connection
    /// or a connection plus transaction.
    /// </summary>
    public sealed  class ClearDeletedDashboards : PRBase {
        
        public ClearDeletedDashboards() : 
                base("reporter.ClearDeletedDashboards") {
        }
        
        public ClearDeletedDashboards(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public ClearDeletedDashboards(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
    }
    
    /// <summary>
    /// Parameterless wrapper for "reporter.ClearExcludedNodes", built the same way as the two
    /// classes above it.
    /// </summary>
    public sealed  class ClearExcludedNodes : PRBase {
        
        public ClearExcludedNodes() : 
                base("reporter.ClearExcludedNodes") {
        }
        
        public ClearExcludedNodes(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public ClearExcludedNodes(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
    }
    
    /// <summary>
    /// Wraps "reporter.ClearFailedSessionData", passing several task session identifiers inside a
    /// single string parameter.
    /// </summary>
    public sealed  class ClearFailedSessionData : PRBase {
        
        public ClearFailedSessionData() : 
                base("reporter.ClearFailedSessionData") {
            // The last argument is -1, where other string parameters in the file pass a positive
            // figure such as 200 or 500.
            AddParameter("@TaskSessionIDs", ParameterDirection.Input, "TaskSessionIDs", DbType.String, 0, 0, -1);
        }
        
        public ClearFailedSessionData(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public ClearFailedSessionData(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// The string is stored as given; this class does no splitting or formatting of the
        /// identifiers it contains.
        /// </summary>
        public ClearFailedSessionData(SqlConnection connection, string _taskSessionIDs) : 
                this(connection) {
            TaskSessionIDs = _taskSessionIDs;
        }
        
        /// <summary>
        /// Write-only; an empty string or null is passed on to SetValue without any check here.
        /// </summary>
        public string TaskSessionIDs {
            set {
                SetValue("@TaskSessionIDs", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.CommitFailedSession", the widest class in the file, with five Input
    /// parameters of five different DbTypes.
    /// </summary>
    public sealed  class CommitFailedSession : PRBase {
        
        public CommitFailedSession() : 
                base("reporter.CommitFailedSession") {
            AddParameter("@TaskSessionID", ParameterDirection.Input, "TaskSessionID", DbType.Int32, 10, 0, 0);
            // Uses the same -1 final argument as TaskSessionIDs, so the message and the identifier
            // list share that setting.
            AddParameter("@LogMessage", ParameterDirection.Input, "LogMessage", DbType.String, 0, 0, -1);
            // DateTime and Boolean parameters pass 0 in all three numeric slots.
            AddParameter("@LogDateTime", ParameterDirection.Input, "LogDateTime", DbType.DateTime, 0, 0, 0);
            AddParameter("@SetTaskStatusToNormal", ParameterDirection.Input, "SetTaskStatusToNormal", DbType.Boolean, 0, 0, 0);
            // The 3 sits where Int32 parameters pass 10; those are the digit counts of
            // byte.MaxValue (255) and int.MaxValue (2147483647).
            AddParameter("@StatusId", ParameterDirection.Input, "StatusId", DbType.Byte, 3, 0, 0);
        }
        
        public CommitFailedSession(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public CommitFailedSession(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Sets all five parameters registered above. Example: (conn, 12, "msg", t, true, 2) stores
        /// 12, "msg", t, true and (byte)2 under their "@" names.
        /// </summary>
        public CommitFailedSession(SqlConnection connection, int _taskSessionID, string _logMessage, System.DateTime _logDateTime, bool _setTaskStatusToNormal, byte _statusId) : 
                this(connection) {
            TaskSessionID = _taskSessionID;
            LogMessage = _logMessage;
            LogDateTime = _logDateTime;
            SetTaskStatusToNormal = _setTaskStatusToNormal;
            StatusId = _statusId;
        }
        
        public int TaskSessionID {
            set {
                SetValue("@TaskSessionID", value);
            }
        }
        
        public string LogMessage {
            set {
                SetValue("@LogMessage", value);
            }
        }
        
        /// <summary>
        /// The DateTime goes to SetValue unchanged; its Kind is not inspected or converted here.
        /// </summary>
        public System.DateTime LogDateTime {
            set {
                SetValue("@LogDateTime", value);
            }
        }
        
        /// <summary>
        /// Carried as DbType.Boolean.
        /// </summary>
        public bool SetTaskStatusToNormal {
            set {
                SetValue("@SetTaskStatusToNormal", value);
            }
        }
        
        /// <summary>
        /// Typed as byte, so values outside 0 to 255 cannot be assigned without an explicit cast at
        /// the call site.
        /// </summary>
        public byte StatusId {
            set {
                SetValue("@StatusId", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteDashboard" with a dashboard integer and a DateTime.
    /// </summary>
    public sealed  class DeleteDashboard : PRBase {
        
        public DeleteDashboard() : 
                base("reporter.DeleteDashboard") {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            // The name says UTC, but the code passes the DateTime through as supplied, so the
            // caller must provide the UTC value.
            AddParameter("@DateUTC", ParameterDirection.Input, "DateUTC", DbType.DateTime, 0, 0, 0);
        }
        
        public DeleteDashboard(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteDashboard(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Sets ID, then DateUTC, after this(connection) has registered both parameters and
        /// attached the connection.
        /// </summary>
        public DeleteDashboard(SqlConnection connection, int _id, System.DateTime _dateUTC) : 
                this(connection) {
            ID = _id;
            DateUTC = _dateUTC;
        }
        
        public int ID {
            set {
                SetValue("@ID", value);
            }
        }
        
        /// <summary>
        /// Write-only; no conversion to UTC happens in this setter.
        /// </summary>
        public System.DateTime DateUTC {
            set {
                SetValue("@DateUTC", value);
            }
        }
    }
    
    public sealed  class DeleteDashboardImage : PRBase {
        
        public DeleteDashboardImage() : 
                base("reporter.DeleteDashboardImage") {
            // The registered name and the "@Id" key used by the Id setter are identical strings,
            // including case.
            AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteDashboardImage(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteDashboardImage(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Same value-constructor pattern: registration, then connection, then the single Id
        /// assignment.
        /// </summary>
        public DeleteDashboardImage(SqlConnection connection, int _id) : 
                this(connection) {
            Id = _id;
        }
        
        public int Id {
            set {
                SetValue("@Id", value);
            }
        }
    }
    
    public sealed  class DeleteDashboardPermission : PRBase {
        
        public DeleteDashboardPermission() : 
                base("reporter.DeleteDashboardPermission") {
            AddParameter("@id", ParameterDirection.Input, "id", DbType.Int32, 10, 0, 0);
            // As with DateUTC, the UTC part is up to the caller; the setter below stores the
            // DateTime as given.
            AddParameter("@currentTimeUTC", ParameterDirection.Input, "currentTimeUTC", DbType.DateTime, 0, 0, 0);
        }
        
        public DeleteDashboardPermission(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteDashboardPermission(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// The property names here are lower-case (id, currentTimeUTC), matching their "@"
        /// parameter names.
        /// </summary>
        public DeleteDashboardPermission(SqlConnection connection, int _id, System.DateTime _currentTimeUTC) : 
                this(connection) {
            id = _id;
            currentTimeUTC = _currentTimeUTC;
        }
        
        public int id {
            set {
                SetValue("@id", value);
            }
        }
        
        public System.DateTime currentTimeUTC {
            set {
                SetValue("@currentTimeUTC", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteDashboardWidget" with a single integer ID.
    /// </summary>
    public sealed  class DeleteDashboardWidget : PRBase {
        
        public DeleteDashboardWidget() : 
                base("reporter.DeleteDashboardWidget") {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteDashboardWidget(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteDashboardWidget(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public DeleteDashboardWidget(SqlConnection connection, int _id) : 
                this(connection) {
            ID = _id;
        }
        
        public int ID {
            set {
                SetValue("@ID", value);
            }
        }
    }
    
    public sealed  class DeleteDashboardWidgetDataField : PRBase {
        
        public DeleteDashboardWidgetDataField() : 
                base("reporter.DeleteDashboardWidgetDataField") {
            AddParameter("@DashboardWidget", ParameterDirection.Input, "DashboardWidget", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteDashboardWidgetDataField(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteDashboardWidgetDataField(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Shares its parameter shape with DeleteDashboardWidgetParameterValues below; only the
        /// routine name passed to the base differs.
        /// </summary>
        public DeleteDashboardWidgetDataField(SqlConnection connection, int _dashboardWidget) : 
                this(connection) {
            DashboardWidget = _dashboardWidget;
        }
        
        public int DashboardWidget {
            set {
                SetValue("@DashboardWidget", value);
            }
        }
    }
    
    public sealed  class DeleteDashboardWidgetParameterValues : PRBase {
        
        public DeleteDashboardWidgetParameterValues() : 
                base("reporter.DeleteDashboardWidgetParameterValues") {
            AddParameter("@DashboardWidget", ParameterDirection.Input, "DashboardWidget", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteDashboardWidgetParameterValues(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteDashboardWidgetParameterValues(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public DeleteDashboardWidgetParameterValues(SqlConnection connection, int _dashboardWidget) : 
                this(connection) {
            DashboardWidget = _dashboardWidget;
        }
        
        /// <summary>
        /// Write-only, like the identical property in DeleteDashboardWidgetDataField.
        /// </summary>
        public int DashboardWidget {
            set {
                SetValue("@DashboardWidget", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteDatastoreToIgnore" with one integer ID.
    /// </summary>
    public sealed  class DeleteDatastoreToIgnore : PRBase {
        
        public DeleteDatastoreToIgnore() : 
                base("reporter.DeleteDatastoreToIgnore") {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteDatastoreToIgnore(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteDatastoreToIgnore(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public DeleteDatastoreToIgnore(SqlConnection connection, int _id) : 
                this(connection) {
            ID = _id;
        }
        
        public int ID {
            set {
                SetValue("@ID", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteExtensionItemParameter" with two integers, the parameter's Id and its
    /// ExtensionItem.
    /// </summary>
    public sealed  class DeleteExtensionItemParameter : PRBase {
        
        public DeleteExtensionItemParameter() : 
                base("reporter.DeleteExtensionItemParameter") {
            AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
            AddParameter("@ExtensionItem", ParameterDirection.Input, "ExtensionItem", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteExtensionItemParameter(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteExtensionItemParameter(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Both integers are required by this overload; with the parameterless or connection
        /// constructors, setting them is left to the caller.
        /// </summary>
        public DeleteExtensionItemParameter(SqlConnection connection, int _id, int _extensionItem) : 
                this(connection) {
            Id = _id;
            ExtensionItem = _extensionItem;
        }
        
        public int Id {
            set {
                SetValue("@Id", value);
            }
        }
        
        public int ExtensionItem {
            set {
                SetValue("@ExtensionItem", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteExtensionItemWidget", with the same two-integer shape as
    /// DeleteExtensionItemParameter.
    /// </summary>
    public sealed  class DeleteExtensionItemWidget : PRBase {
        
        public DeleteExtensionItemWidget() : 
                base("reporter.DeleteExtensionItemWidget") {
            AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
            AddParameter("@ExtensionItem", ParameterDirection.Input, "ExtensionItem", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteExtensionItemWidget(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteExtensionItemWidget(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public DeleteExtensionItemWidget(SqlConnection connection, int _id, int _extensionItem) : 
                this(connection) {
            Id = _id;
            ExtensionItem = _extensionItem;
        }
        
        public int Id {
            set {
                SetValue("@Id", value);
            }
        }
        
        public int ExtensionItem {
            set {
                SetValue("@ExtensionItem", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteExtensionModule" with one integer Id.
    /// </summary>
    public sealed  class DeleteExtensionModule : PRBase {
        
        public DeleteExtensionModule() : 
                base("reporter.DeleteExtensionModule") {
            AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteExtensionModule(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteExtensionModule(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public DeleteExtensionModule(SqlConnection connection, int _id) : 
                this(connection) {
            Id = _id;
        }
        
        public int Id {
            set {
                SetValue("@Id", value);
            }
        }
    }
    
    public sealed  class DeleteExtensionModuleDDL : PRBase {
        
        public DeleteExtensionModuleDDL() : 
                base("reporter.DeleteExtensionModuleDDL") {
            AddParameter("@EMID", ParameterDirection.Input, "EMID", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteExtensionModuleDDL(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteExtensionModuleDDL(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public DeleteExtensionModuleDDL(SqlConnection connection, int _emid) : 
                this(connection) {
            EMID = _emid;
        }
        
        public int EMID {
            set {
                SetValue("@EMID", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteLicensedhost" with an integer ID and a ContainerName string.
    /// </summary>
    public sealed  class DeleteLicensedhost : PRBase {
        
        public DeleteLicensedhost() : 
                base("reporter.DeleteLicensedhost") {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            // ContainerName uses 300 in the last slot, the same as in DeleteLicensedHyperVHost.
            AddParameter("@ContainerName", ParameterDirection.Input, "ContainerName", DbType.String, 0, 0, 300);
        }
        
        public DeleteLicensedhost(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteLicensedhost(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Sets ID before ContainerName; both parameters exist already because the constructor
        /// chain ran this() first.
        /// </summary>
        public DeleteLicensedhost(SqlConnection connection, int _id, string _containerName) : 
                this(connection) {
            ID = _id;
            ContainerName = _containerName;
        }
        
        public int ID {
            set {
                SetValue("@ID", value);
            }
        }
        
        public string ContainerName {
            set {
                SetValue("@ContainerName", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteLicensedHyperVHost", matching DeleteLicensedhost in parameter names
    /// and settings; only the routine name differs.
    /// </summary>
    public sealed  class DeleteLicensedHyperVHost : PRBase {
        
        public DeleteLicensedHyperVHost() : 
                base("reporter.DeleteLicensedHyperVHost") {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@ContainerName", ParameterDirection.Input, "ContainerName", DbType.String, 0, 0, 300);
        }
        
        public DeleteLicensedHyperVHost(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteLicensedHyperVHost(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public DeleteLicensedHyperVHost(SqlConnection connection, int _id, string _containerName) : 
                this(connection) {
            ID = _id;
            ContainerName = _containerName;
        }
        
        public int ID {
            set {
                SetValue("@ID", value);
            }
        }
        
        public string ContainerName {
            set {
                SetValue("@ContainerName", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteNonExistingLicensedHosts" with a host string and a session integer.
    /// </summary>
    public sealed  class DeleteNonExistingLicensedHosts : PRBase {
        
        public DeleteNonExistingLicensedHosts() : 
                base("reporter.DeleteNonExistingLicensedHosts") {
            AddParameter("@Host", ParameterDirection.Input, "Host", DbType.String, 0, 0, 255);
            // The name here is "@SessionID" with a capital D, while bv_GetTree registers
            // "@SessionId"; the setter below uses this class's spelling.
            AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteNonExistingLicensedHosts(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteNonExistingLicensedHosts(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Takes the host string first and the session integer second, and assigns them in that
        /// order.
        /// </summary>
        public DeleteNonExistingLicensedHosts(SqlConnection connection, string _host, int _sessionID) : 
                this(connection) {
            Host = _host;
            SessionID = _sessionID;
        }
        
        public string Host {
            set {
                SetValue("@Host", value);
            }
        }
        
        public int SessionID {
            set {
                SetValue("@SessionID", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteObjectFromDB" with one integer ObjectID.
    /// </summary>
    public sealed  class DeleteObjectFromDB : PRBase {
        
        public DeleteObjectFromDB() : 
                base("reporter.DeleteObjectFromDB") {
            AddParameter("@ObjectID", ParameterDirection.Input, "ObjectID", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteObjectFromDB(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteObjectFromDB(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public DeleteObjectFromDB(SqlConnection connection, int _objectID) : 
                this(connection) {
            ObjectID = _objectID;
        }
        
        public int ObjectID {
            set {
                SetValue("@ObjectID", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteReportTag" with a tag integer and a report definition integer.
    /// </summary>
    public sealed  class DeleteReportTag : PRBase {
        
        public DeleteReportTag() : 
                base("reporter.DeleteReportTag") {
            AddParameter("@TagID", ParameterDirection.Input, "TagID", DbType.Int32, 10, 0, 0);
            // The parameter and property keep the name rs_ReportDefinition exactly, underscore
            // included.
            AddParameter("@rs_ReportDefinition", ParameterDirection.Input, "rs_ReportDefinition", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteReportTag(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteReportTag(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public DeleteReportTag(SqlConnection connection, int _tagID, int _rs_ReportDefinition) : 
                this(connection) {
            TagID = _tagID;
            rs_ReportDefinition = _rs_ReportDefinition;
        }
        
        public int TagID {
            set {
                SetValue("@TagID", value);
            }
        }
        
        public int rs_ReportDefinition {
            set {
                SetValue("@rs_ReportDefinition", value);
            }
        }
    }
    
    public sealed  class DeleteResourceLibrary : PRBase {
        
        public DeleteResourceLibrary() : 
                base("reporter.DeleteResourceLibrary") {
            AddParameter("@id", ParameterDirection.Input, "id", DbType.Int32, 10, 0, 0);
        }
        
        public DeleteResourceLibrary(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteResourceLibrary(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public DeleteResourceLibrary(SqlConnection connection, int _id) : 
                this(connection) {
            id = _id;
        }
        
        public int id {
            set {
                SetValue("@id", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteRole", with the same id and currentTimeUTC pair as
    /// DeleteDashboardPermission and DeleteUser.
    /// </summary>
    public sealed  class DeleteRole : PRBase {
        
        public DeleteRole() : 
                base("reporter.DeleteRole") {
            AddParameter("@id", ParameterDirection.Input, "id", DbType.Int32, 10, 0, 0);
            AddParameter("@currentTimeUTC", ParameterDirection.Input, "currentTimeUTC", DbType.DateTime, 0, 0, 0);
        }
        
        public DeleteRole(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteRole(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public DeleteRole(SqlConnection connection, int _id, System.DateTime _currentTimeUTC) : 
                this(connection) {
            id = _id;
            currentTimeUTC = _currentTimeUTC;
        }
        
        public int id {
            set {
                SetValue("@id", value);
            }
        }
        
        public System.DateTime currentTimeUTC {
            set {
                SetValue("@currentTimeUTC", value);
            }
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteServiceOwner", which takes no parameters, so only a connection and
    /// optionally a transaction are configured.
    /// </summary>
    public sealed  class DeleteServiceOwner : PRBase {
        
        public DeleteServiceOwner() : 
                base("reporter.DeleteServiceOwner") {
        }
        
        public DeleteServiceOwner(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteServiceOwner(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
    }
    
    /// <summary>
    /// Wraps "reporter.DeleteUser" with an integer id and a DateTime named currentTimeUTC.
    /// </summary>
    public sealed  class DeleteUser : PRBase {
        
        public DeleteUser() : 
                base("reporter.DeleteUser") {
            AddParameter("@id", ParameterDirection.Input, "id", DbType.Int32, 10, 0, 0);
            AddParameter("@currentTimeUTC", ParameterDirection.Input, "currentTimeUTC", DbType.DateTime, 0, 0, 0);
        }
        
        public DeleteUser(SqlConnection connection) : 
                this() {
            SetConnection(connection);
        }
        
        public DeleteUser(SqlConnection connection, SqlTransaction transction) : 
                this() {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Sets id, then currentTimeUTC, after the chained constructors have registered both
        /// parameters and attached the connection.
        /// </summary>
        public DeleteUser(SqlConnection connection, int _id, System.DateTime _currentTimeUTC) : 
                this(connection) {
            id = _id;
            currentTimeUTC = _currentTimeUTC;
        }
        
        public int id {
            set {
                SetValue("@id", value);
            }
        }
        
        /// <summary>
        /// Stored as supplied; as in the other currentTimeUTC setters, the DateTime's Kind is left
        /// to the caller.
        /// </summary>
        public System.DateTime currentTimeUTC {
            set {
                SetValue("@currentTimeUTC", value);
            }
        }
    }
}
