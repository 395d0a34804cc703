/*
 * Wraps stored procedures in the reporter schema as small typed command classes built on PRBase.
 * Each class passes its procedure name to the base constructor. Its parameterless constructor then
 * registers one named parameter per procedure argument through AddParameter, giving the direction,
 * source column name, DbType and three numeric settings. Callers assign values through properties
 * whose setters forward to SetValue under the same '@' name, and the overloaded constructors
 * attach a SqlConnection, and optionally a SqlTransaction, through SetConnection and
 * SetTransaction. Every overload chains back to the parameterless one, so registration always
 * happens before any value is assigned.
 */
using System;
using DataSetLib.Implementation;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Holds the fifteen input arguments of reporter.SynchronizeReporter: eight strings, two ints,
    /// two bools and three bytes. All its properties are write-only, so an instance cannot report
    /// back any value it was given.
    /// </summary>
    public sealed class SynchronizeReporter: PRBase
    {
        /// <summary>
        /// Registers the parameters in the same order the full-value constructor takes them. String
        /// entries carry their width in the last numeric argument: 255 for Server and ProxyAddress,
        /// 50 for ApiVersion and both logins, 2048 for both passwords. Int32 entries carry 10 and
        /// Byte entries 3 in the first numeric argument.
        /// </summary>
        public SynchronizeReporter(): base("reporter.SynchronizeReporter")
        {
#line 1
            AddParameter("@Server", System.Data.ParameterDirection.Input, "Server", System.Data.DbType.String, 0, 0, 255);
#line 1
            AddParameter("@ApiVersion", System.Data.ParameterDirection.Input, "ApiVersion", System.Data.DbType.String, 0, 0, 50);
#line 1
            AddParameter("@Login", System.Data.ParameterDirection.Input, "Login", System.Data.DbType.String, 0, 0, 50);
#line 1
            AddParameter("@Password", System.Data.ParameterDirection.Input, "Password", System.Data.DbType.String, 0, 0, 2048);
#line 1
            // Port and ProxyPort are Int32, matching the C# int properties one to one. Nothing in
            // this class checks that a port lies in 0 to 65535, so any int is handed on.
            AddParameter("@Port", System.Data.ParameterDirection.Input, "Port", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@UseSSL", System.Data.ParameterDirection.Input, "UseSSL", System.Data.DbType.Boolean, 0, 0, 0);
#line 1
            AddParameter("@ProxyAddress", System.Data.ParameterDirection.Input, "ProxyAddress", System.Data.DbType.String, 0, 0, 255);
#line 1
            AddParameter("@ProxyPort", System.Data.ParameterDirection.Input, "ProxyPort", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@ProxyLogin", System.Data.ParameterDirection.Input, "ProxyLogin", System.Data.DbType.String, 0, 0, 50);
#line 1
            AddParameter("@ProxyPassword", System.Data.ParameterDirection.Input, "ProxyPassword", System.Data.DbType.String, 0, 0, 2048);
#line 1
            // ProxyType, Infrastructure and RootType are Byte parameters backed by byte
            // properties, so the type system alone holds them to 0 to 255. A caller holding an int
            // has to cast, and an unchecked cast of 300 wraps to 44 (300 − 256) without any error.
            AddParameter("@ProxyType", System.Data.ParameterDirection.Input, "ProxyType", System.Data.DbType.Byte, 3, 0, 0);
#line 1
            AddParameter("@ToDelete", System.Data.ParameterDirection.Input, "ToDelete", System.Data.DbType.Boolean, 0, 0, 0);
#line 1
            AddParameter("@Infrastructure", System.Data.ParameterDirection.Input, "Infrastructure", System.Data.DbType.Byte, 3, 0, 0);
#line 1
            AddParameter("@RootType", System.Data.ParameterDirection.Input, "RootType", System.Data.DbType.Byte, 3, 0, 0);
#line 1
            AddParameter("@InstanceUuid", System.Data.ParameterDirection.Input, "InstanceUuid", System.Data.DbType.String, 0, 0, 38);
        }
        
        /// <summary>
        /// Chains to the parameterless constructor first, so the whole parameter list exists before
        /// the connection is attached.
        /// </summary>
        public SynchronizeReporter(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        /// <summary>
        /// Attaches the connection before the transaction and assigns no values. No full-value
        /// overload accepts a transaction, so when a transaction is used the properties are set one
        /// by one after this constructor returns.
        /// </summary>
        public SynchronizeReporter(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Chains through the connection overload, so registration and SetConnection both finish
        /// before the fifteen setters below run. Arguments map to properties purely by position:
        /// swapping _login and _proxyLogin, both strings, still compiles but sends each value to
        /// the other parameter.
        /// </summary>
        public SynchronizeReporter(SqlConnection connection, String _server, String _apiVersion, String _login, String _password, int _port, bool _useSSL, String _proxyAddress, int _proxyPort, String _proxyLogin, String _proxyPassword, byte _proxyType, bool _toDelete, byte _infrastructure, byte _rootType, String _instanceUuid): this(connection)
        {
            Server = _server;
            ApiVersion = _apiVersion;
            Login = _login;
            Password = _password;
            Port = _port;
            UseSSL = _useSSL;
            ProxyAddress = _proxyAddress;
            ProxyPort = _proxyPort;
            ProxyLogin = _proxyLogin;
            ProxyPassword = _proxyPassword;
            ProxyType = _proxyType;
            ToDelete = _toDelete;
            Infrastructure = _infrastructure;
            RootType = _rootType;
            InstanceUuid = _instanceUuid;
        }
        
        public String Server
        {
            set
            {
                SetValue("@Server", value);
            }
        }
        
        public String ApiVersion
        {
            set
            {
                SetValue("@ApiVersion", value);
            }
        }
        
        public String Login
        {
            set
            {
                SetValue("@Login", value);
            }
        }
        
        public String Password
        {
            set
            {
                SetValue("@Password", value);
            }
        }
        
        public int Port
        {
            set
            {
                SetValue("@Port", value);
            }
        }
        
        /// <summary>
        /// A C# bool feeding a Boolean parameter, so the value is always either true or false;
        /// there is no third state.
        /// </summary>
        public bool UseSSL
        {
            set
            {
                SetValue("@UseSSL", value);
            }
        }
        
        public String ProxyAddress
        {
            set
            {
                SetValue("@ProxyAddress", value);
            }
        }
        
        public int ProxyPort
        {
            set
            {
                SetValue("@ProxyPort", value);
            }
        }
        
        public String ProxyLogin
        {
            set
            {
                SetValue("@ProxyLogin", value);
            }
        }
        
        public String ProxyPassword
        {
            set
            {
                SetValue("@ProxyPassword", value);
            }
        }
        
        /// <summary>
        /// Only a byte can reach this setter. Wider values must be narrowed by the caller, as in
        /// the wrap example at registration.
        /// </summary>
        public byte ProxyType
        {
            set
            {
                SetValue("@ProxyType", value);
            }
        }
        
        public bool ToDelete
        {
            set
            {
                SetValue("@ToDelete", value);
            }
        }
        
        public byte Infrastructure
        {
            set
            {
                SetValue("@Infrastructure", value);
            }
        }
        
        /// <summary>
        /// Declared right after Infrastructure with the same byte type, so the full-value
        /// constructor cannot tell _infrastructure and _rootType apart if a caller swaps them.
        /// </summary>
        public byte RootType
        {
            set
            {
                SetValue("@RootType", value);
            }
        }
        
        /// <summary>
        /// Typed as string rather than Guid, so no format check happens here. Width 38 is recorded
        /// at registration.
        /// </summary>
        public String InstanceUuid
        {
            set
            {
                SetValue("@InstanceUuid", value);
            }
        }
    }
    
    public sealed class TryLockDatabase: PRBase
    {
        public TryLockDatabase(): base("reporter.TryLockDatabase")
        {
#line 1
            AddParameter("@newID", System.Data.ParameterDirection.InputOutput, "newID", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@WaitThreshold", System.Data.ParameterDirection.Input, "WaitThreshold", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@DisplayName", System.Data.ParameterDirection.Input, "DisplayName", System.Data.DbType.String, 0, 0, 50);
#line 1
            AddParameter("@Version", System.Data.ParameterDirection.Input, "Version", System.Data.DbType.String, 0, 0, 50);
#line 1
            AddParameter("@LogPath", System.Data.ParameterDirection.Input, "LogPath", System.Data.DbType.String, 0, 0, 255);
#line 1
            AddParameter("@MachineName", System.Data.ParameterDirection.Input, "MachineName", System.Data.DbType.String, 0, 0, 100);
        }
        
        public TryLockDatabase(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        /// <summary>
        /// Same ordering as the other classes: parameters first through this(), then the
        /// connection, then the transaction. Values are set afterwards.
        /// </summary>
        public TryLockDatabase(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Takes a starting newID along with the six inputs, seven values in all. They are assigned
        /// only after the connection overload has registered every parameter and attached the
        /// connection.
        /// </summary>
        public TryLockDatabase(SqlConnection connection, int _newID, int _id, int _waitThreshold, String _displayName, String _version, String _logPath, String _machineName): this(connection)
        {
            newID = _newID;
            ID = _id;
            WaitThreshold = _waitThreshold;
            DisplayName = _displayName;
            Version = _version;
            LogPath = _logPath;
            MachineName = _machineName;
        }
        
        public int newID
        {
            get
            {
                return (int)GetValue("@newID");
            }
            set
            {
                SetValue("@newID", value);
            }
        }
        
        public int ID
        {
            set
            {
                SetValue("@ID", value);
            }
        }
        
        /// <summary>
        /// Passed as Int32 with no unit conversion or range check in this class, so zero or a
        /// negative number is handed to SetValue as given.
        /// </summary>
        public int WaitThreshold
        {
            set
            {
                SetValue("@WaitThreshold", value);
            }
        }
        
        public String DisplayName
        {
            set
            {
                SetValue("@DisplayName", value);
            }
        }
        
        public String Version
        {
            set
            {
                SetValue("@Version", value);
            }
        }
        
        public String LogPath
        {
            set
            {
                SetValue("@LogPath", value);
            }
        }
        
        /// <summary>
        /// MachineName gets the widest of the string inputs here apart from LogPath, 100 against
        /// LogPath's 255.
        /// </summary>
        public String MachineName
        {
            set
            {
                SetValue("@MachineName", value);
            }
        }
    }
    
    public sealed class ui_GetExtensionModuleInfo: PRBase
    {
        public ui_GetExtensionModuleInfo(): base("reporter.ui_GetExtensionModuleInfo")
        {
#line 1
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }
        
        public ui_GetExtensionModuleInfo(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public ui_GetExtensionModuleInfo(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public ui_GetExtensionModuleInfo(SqlConnection connection, int _id): this(connection)
        {
            ID = _id;
        }
        
        public int ID
        {
            set
            {
                SetValue("@ID", value);
            }
        }
    }
    
    public sealed class ui_GetReportListTree_Dashboard: PRBase
    {
        public ui_GetReportListTree_Dashboard(): base("reporter.ui_GetReportListTree_Dashboard")
        {
#line 1
            AddParameter("@SID", System.Data.ParameterDirection.Input, "SID", System.Data.DbType.String, 0, 0, 160);
#line 1
            AddParameter("@TenantSID", System.Data.ParameterDirection.Input, "TenantSID", System.Data.DbType.String, 0, 0, 300);
        }
        
        public ui_GetReportListTree_Dashboard(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public ui_GetReportListTree_Dashboard(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Assigns SID then TenantSID. Both are strings, so passing them in swapped order compiles
        /// and silently exchanges the two values.
        /// </summary>
        public ui_GetReportListTree_Dashboard(SqlConnection connection, String _sid, String _tenantSID): this(connection)
        {
            SID = _sid;
            TenantSID = _tenantSID;
        }
        
        public String SID
        {
            set
            {
                SetValue("@SID", value);
            }
        }
        
        public String TenantSID
        {
            set
            {
                SetValue("@TenantSID", value);
            }
        }
    }
    
    public sealed class ui_GetReportListTree_Workspace: PRBase
    {
        public ui_GetReportListTree_Workspace(): base("reporter.ui_GetReportListTree_Workspace")
        {
#line 1
            AddParameter("@IncludeReports", System.Data.ParameterDirection.Input, "IncludeReports", System.Data.DbType.Boolean, 0, 0, 0);
#line 1
            AddParameter("@SID", System.Data.ParameterDirection.Input, "SID", System.Data.DbType.String, 0, 0, 160);
#line 1
            AddParameter("@TenantSID", System.Data.ParameterDirection.Input, "TenantSID", System.Data.DbType.String, 0, 0, 300);
        }
        
        public ui_GetReportListTree_Workspace(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public ui_GetReportListTree_Workspace(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Three values in registration order: the flag first, then the two strings.
        /// </summary>
        public ui_GetReportListTree_Workspace(SqlConnection connection, bool _includeReports, String _sid, String _tenantSID): this(connection)
        {
            IncludeReports = _includeReports;
            SID = _sid;
            TenantSID = _tenantSID;
        }
        
        public bool IncludeReports
        {
            set
            {
                SetValue("@IncludeReports", value);
            }
        }
        
        public String SID
        {
            set
            {
                SetValue("@SID", value);
            }
        }
        
        public String TenantSID
        {
            set
            {
                SetValue("@TenantSID", value);
            }
        }
    }
    
    /// <summary>
    /// Registers no parameters at all, so the parameterless constructor only names the procedure.
    /// The class has no properties, and its only overloads attach a connection or a connection plus
    /// transaction.
    /// </summary>
    public sealed class ui_GetReportListTree_WorkspaceFull: PRBase
    {
        public ui_GetReportListTree_WorkspaceFull(): base("reporter.ui_GetReportListTree_WorkspaceFull")
        {
        }
        
        public ui_GetReportListTree_WorkspaceFull(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public ui_GetReportListTree_WorkspaceFull(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
    }
    
    /// <summary>
    /// Two Boolean flags precede the same SID and TenantSID pair used by the report list classes,
    /// four parameters in all.
    /// </summary>
    public sealed class ui_GetReportManagementTree: PRBase
    {
        public ui_GetReportManagementTree(): base("reporter.ui_GetReportManagementTree")
        {
#line 1
            AddParameter("@ReportPackView", System.Data.ParameterDirection.Input, "ReportPackView", System.Data.DbType.Boolean, 0, 0, 0);
#line 1
            AddParameter("@IsFreeVersion", System.Data.ParameterDirection.Input, "IsFreeVersion", System.Data.DbType.Boolean, 0, 0, 0);
#line 1
            AddParameter("@SID", System.Data.ParameterDirection.Input, "SID", System.Data.DbType.String, 0, 0, 160);
#line 1
            AddParameter("@TenantSID", System.Data.ParameterDirection.Input, "TenantSID", System.Data.DbType.String, 0, 0, 300);
        }
        
        public ui_GetReportManagementTree(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public ui_GetReportManagementTree(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Two adjacent bool arguments: (true, false) sets ReportPackView to true and IsFreeVersion
        /// to false, and swapping them compiles without complaint.
        /// </summary>
        public ui_GetReportManagementTree(SqlConnection connection, bool _reportPackView, bool _isFreeVersion, String _sid, String _tenantSID): this(connection)
        {
            ReportPackView = _reportPackView;
            IsFreeVersion = _isFreeVersion;
            SID = _sid;
            TenantSID = _tenantSID;
        }
        
        public bool ReportPackView
        {
            set
            {
                SetValue("@ReportPackView", value);
            }
        }
        
        public bool IsFreeVersion
        {
            set
            {
                SetValue("@IsFreeVersion", value);
            }
        }
        
        public String SID
        {
            set
            {
                SetValue("@SID", value);
            }
        }
        
        public String TenantSID
        {
            set
            {
                SetValue("@TenantSID", value);
            }
        }
    }
    
    public sealed class ui_GetReportPackInfo: PRBase
    {
        public ui_GetReportPackInfo(): base("reporter.ui_GetReportPackInfo")
        {
#line 1
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@TagView", System.Data.ParameterDirection.Input, "TagView", System.Data.DbType.Boolean, 0, 0, 0);
        }
        
        public ui_GetReportPackInfo(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public ui_GetReportPackInfo(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public ui_GetReportPackInfo(SqlConnection connection, int _id, bool _tagView): this(connection)
        {
            ID = _id;
            TagView = _tagView;
        }
        
        public int ID
        {
            set
            {
                SetValue("@ID", value);
            }
        }
        
        public bool TagView
        {
            set
            {
                SetValue("@TagView", value);
            }
        }
    }
    
    /// <summary>
    /// Declares a single String parameter of width 2048 rather than a list. Several IDs therefore
    /// arrive as one string, and this class neither formats nor splits them.
    /// </summary>
    public sealed class ui_RunRecalculateDeploymentProjects: PRBase
    {
        public ui_RunRecalculateDeploymentProjects(): base("reporter.ui_RunRecalculateDeploymentProjects")
        {
#line 1
            AddParameter("@ProjectIds", System.Data.ParameterDirection.Input, "ProjectIds", System.Data.DbType.String, 0, 0, 2048);
        }
        
        public ui_RunRecalculateDeploymentProjects(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public ui_RunRecalculateDeploymentProjects(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        public ui_RunRecalculateDeploymentProjects(SqlConnection connection, String _projectIds): this(connection)
        {
            ProjectIds = _projectIds;
        }
        
        /// <summary>
        /// Write-only, like every property here except newID. Whatever string the caller builds is
        /// passed to SetValue as it stands.
        /// </summary>
        public String ProjectIds
        {
            set
            {
                SetValue("@ProjectIds", value);
            }
        }
    }
    
    /// <summary>
    /// Three inputs: two Int32 identifiers and a DateTime. Each of the four Unassign classes after
    /// it repeats this shape with different identifier names.
    /// </summary>
    public sealed class UnassignRole: PRBase
    {
        public UnassignRole(): base("reporter.UnassignRole")
        {
#line 1
            AddParameter("@user_id", System.Data.ParameterDirection.Input, "user_id", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@role_id", System.Data.ParameterDirection.Input, "role_id", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@currentTimeUTC", System.Data.ParameterDirection.Input, "currentTimeUTC", System.Data.DbType.DateTime, 0, 0, 0);
        }
        
        public UnassignRole(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public UnassignRole(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// user_id and role_id are adjacent ints, so a call with the two swapped compiles and
        /// targets a different pairing.
        /// </summary>
        public UnassignRole(SqlConnection connection, int _user_id, int _role_id, DateTime _currentTimeUTC): this(connection)
        {
            user_id = _user_id;
            role_id = _role_id;
            currentTimeUTC = _currentTimeUTC;
        }
        
        public int user_id
        {
            set
            {
                SetValue("@user_id", value);
            }
        }
        
        public int role_id
        {
            set
            {
                SetValue("@role_id", value);
            }
        }
        
        /// <summary>
        /// No conversion to UTC and no check of DateTime.Kind happens here. The value reaches
        /// SetValue exactly as the caller built it, whatever its Kind.
        /// </summary>
        public DateTime currentTimeUTC
        {
            set
            {
                SetValue("@currentTimeUTC", value);
            }
        }
    }
    
    public sealed class UnassignRoleFromObject: PRBase
    {
        public UnassignRoleFromObject(): base("reporter.UnassignRoleFromObject")
        {
#line 1
            AddParameter("@object_id", System.Data.ParameterDirection.Input, "object_id", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@role", System.Data.ParameterDirection.Input, "role", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@currentTimeUTC", System.Data.ParameterDirection.Input, "currentTimeUTC", System.Data.DbType.DateTime, 0, 0, 0);
        }
        
        public UnassignRoleFromObject(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public UnassignRoleFromObject(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Assigns object_id, role and currentTimeUTC in that order, after the connection overload
        /// has registered the parameters.
        /// </summary>
        public UnassignRoleFromObject(SqlConnection connection, int _object_id, int _role, DateTime _currentTimeUTC): this(connection)
        {
            object_id = _object_id;
            role = _role;
            currentTimeUTC = _currentTimeUTC;
        }
        
        public int object_id
        {
            set
            {
                SetValue("@object_id", value);
            }
        }
        
        public int role
        {
            set
            {
                SetValue("@role", value);
            }
        }
        
        /// <summary>
        /// Like the other currentTimeUTC setters, this does no time-zone handling.
        /// </summary>
        public DateTime currentTimeUTC
        {
            set
            {
                SetValue("@currentTimeUTC", value);
            }
        }
    }
    
    public sealed class UnassignRoleFromReport: PRBase
    {
        public UnassignRoleFromReport(): base("reporter.UnassignRoleFromReport")
        {
#line 1
            AddParameter("@report", System.Data.ParameterDirection.Input, "report", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@role", System.Data.ParameterDirection.Input, "role", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@currentTimeUTC", System.Data.ParameterDirection.Input, "currentTimeUTC", System.Data.DbType.DateTime, 0, 0, 0);
        }
        
        public UnassignRoleFromReport(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public UnassignRoleFromReport(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// _report and _role are both int, so positional mistakes between them are not caught at
        /// compile time.
        /// </summary>
        public UnassignRoleFromReport(SqlConnection connection, int _report, int _role, DateTime _currentTimeUTC): this(connection)
        {
            report = _report;
            role = _role;
            currentTimeUTC = _currentTimeUTC;
        }
        
        public int report
        {
            set
            {
                SetValue("@report", value);
            }
        }
        
        public int role
        {
            set
            {
                SetValue("@role", value);
            }
        }
        
        public DateTime currentTimeUTC
        {
            set
            {
                SetValue("@currentTimeUTC", value);
            }
        }
    }
    
    public sealed class UnassignUserFromObject: PRBase
    {
        public UnassignUserFromObject(): base("reporter.UnassignUserFromObject")
        {
#line 1
            AddParameter("@object_id", System.Data.ParameterDirection.Input, "object_id", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@user", System.Data.ParameterDirection.Input, "user", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@currentTimeUTC", System.Data.ParameterDirection.Input, "currentTimeUTC", System.Data.DbType.DateTime, 0, 0, 0);
        }
        
        public UnassignUserFromObject(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public UnassignUserFromObject(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Three values set after registration and connection: object_id, user, then
        /// currentTimeUTC.
        /// </summary>
        public UnassignUserFromObject(SqlConnection connection, int _object_id, int _user, DateTime _currentTimeUTC): this(connection)
        {
            object_id = _object_id;
            user = _user;
            currentTimeUTC = _currentTimeUTC;
        }
        
        public int object_id
        {
            set
            {
                SetValue("@object_id", value);
            }
        }
        
        public int user
        {
            set
            {
                SetValue("@user", value);
            }
        }
        
        public DateTime currentTimeUTC
        {
            set
            {
                SetValue("@currentTimeUTC", value);
            }
        }
    }
    
    public sealed class UnassignUserFromReport: PRBase
    {
        public UnassignUserFromReport(): base("reporter.UnassignUserFromReport")
        {
#line 1
            AddParameter("@report", System.Data.ParameterDirection.Input, "report", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@user", System.Data.ParameterDirection.Input, "user", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@currentTimeUTC", System.Data.ParameterDirection.Input, "currentTimeUTC", System.Data.DbType.DateTime, 0, 0, 0);
        }
        
        public UnassignUserFromReport(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public UnassignUserFromReport(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// As in the other Unassign constructors, the two int identifiers come first and the
        /// DateTime last.
        /// </summary>
        public UnassignUserFromReport(SqlConnection connection, int _report, int _user, DateTime _currentTimeUTC): this(connection)
        {
            report = _report;
            user = _user;
            currentTimeUTC = _currentTimeUTC;
        }
        
        public int report
        {
            set
            {
                SetValue("@report", value);
            }
        }
        
        public int user
        {
            set
            {
                SetValue("@user", value);
            }
        }
        
        public DateTime currentTimeUTC
        {
            set
            {
                SetValue("@currentTimeUTC", value);
            }
        }
    }
    
    public sealed class UpdateContainer: PRBase
    {
        public UpdateContainer(): base("reporter.UpdateContainer")
        {
#line 1
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@Server", System.Data.ParameterDirection.Input, "Server", System.Data.DbType.String, 0, 0, 255);
#line 1
            AddParameter("@Login", System.Data.ParameterDirection.Input, "Login", System.Data.DbType.String, 0, 0, 50);
#line 1
            AddParameter("@Password", System.Data.ParameterDirection.Input, "Password", System.Data.DbType.String, 0, 0, 2048);
#line 1
            AddParameter("@Port", System.Data.ParameterDirection.Input, "Port", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@UseSSL", System.Data.ParameterDirection.Input, "UseSSL", System.Data.DbType.Boolean, 0, 0, 0);
#line 1
            AddParameter("@ProxyAddress", System.Data.ParameterDirection.Input, "ProxyAddress", System.Data.DbType.String, 0, 0, 255);
#line 1
            AddParameter("@ProxyPort", System.Data.ParameterDirection.Input, "ProxyPort", System.Data.DbType.Int32, 10, 0, 0);
#line 1
            AddParameter("@ProxyLogin", System.Data.ParameterDirection.Input, "ProxyLogin", System.Data.DbType.String, 0, 0, 50);
#line 1
            AddParameter("@ProxyPassword", System.Data.ParameterDirection.Input, "ProxyPassword", System.Data.DbType.String, 0, 0, 2048);
#line 1
            AddParameter("@ProxyType", System.Data.ParameterDirection.Input, "ProxyType", System.Data.DbType.Byte, 3, 0, 0);
#line 1
            AddParameter("@IsRoot", System.Data.ParameterDirection.Input, "IsRoot", System.Data.DbType.Boolean, 0, 0, 0);
#line 1
            AddParameter("@RootObjectName", System.Data.ParameterDirection.Input, "RootObjectName", System.Data.DbType.String, 0, 0, 255);
#line 1
            AddParameter("@RootObjectKey", System.Data.ParameterDirection.Input, "RootObjectKey", System.Data.DbType.String, 0, 0, 300);
#line 1
            AddParameter("@RootObjectMoRef", System.Data.ParameterDirection.Input, "RootObjectMoRef", System.Data.DbType.String, 0, 0, 300);
#line 1
            AddParameter("@ModificationDate", System.Data.ParameterDirection.Input, "ModificationDate", System.Data.DbType.DateTime, 0, 0, 0);
#line 1
            AddParameter("@UseCustomCredentials", System.Data.ParameterDirection.Input, "UseCustomCredentials", System.Data.DbType.Boolean, 0, 0, 0);
#line 1
            AddParameter("@IsDeleted", System.Data.ParameterDirection.Input, "IsDeleted", System.Data.DbType.Boolean, 0, 0, 0);
#line 1
            AddParameter("@InstanceUuid", System.Data.ParameterDirection.Input, "InstanceUuid", System.Data.DbType.String, 0, 0, 38);
        }
        
        public UpdateContainer(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
        
        public UpdateContainer(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Nineteen positional arguments after the connection: three ints, ten strings, four bools,
        /// one byte and one DateTime. Three strings in a row (_rootObjectName, _rootObjectKey,
        /// _rootObjectMoRef) can be swapped without a compile error.
        /// </summary>
        public UpdateContainer(SqlConnection connection, int _id, String _server, String _login, String _password, int _port, bool _useSSL, String _proxyAddress, int _proxyPort, String _proxyLogin, String _proxyPassword, byte _proxyType, bool _isRoot, String _rootObjectName, String _rootObjectKey, String _rootObjectMoRef, DateTime _modificationDate, bool _useCustomCredentials, bool _isDeleted, String _instanceUuid): this(connection)
        {
            ID = _id;
            Server = _server;
            Login = _login;
            Password = _password;
            Port = _port;
            UseSSL = _useSSL;
            ProxyAddress = _proxyAddress;
            ProxyPort = _proxyPort;
            ProxyLogin = _proxyLogin;
            ProxyPassword = _proxyPassword;
            ProxyType = _proxyType;
            IsRoot = _isRoot;
            RootObjectName = _rootObjectName;
            RootObjectKey = _rootObjectKey;
            RootObjectMoRef = _rootObjectMoRef;
            ModificationDate = _modificationDate;
            UseCustomCredentials = _useCustomCredentials;
            IsDeleted = _isDeleted;
            InstanceUuid = _instanceUuid;
        }
        
        /// <summary>
        /// Identifies the record to update. It is the first parameter registered and the first
        /// value assigned by the full-value constructor.
        /// </summary>
        public int ID
        {
            set
            {
                SetValue("@ID", value);
            }
        }
        
        public String Server
        {
            set
            {
                SetValue("@Server", value);
            }
        }
        
        public String Login
        {
            set
            {
                SetValue("@Login", value);
            }
        }
        
        public String Password
        {
            set
            {
                SetValue("@Password", value);
            }
        }
        
        public int Port
        {
            set
            {
                SetValue("@Port", value);
            }
        }
        
        public bool UseSSL
        {
            set
            {
                SetValue("@UseSSL", value);
            }
        }
        
        public String ProxyAddress
        {
            set
            {
                SetValue("@ProxyAddress", value);
            }
        }
        
        public int ProxyPort
        {
            set
            {
                SetValue("@ProxyPort", value);
            }
        }
        
        public String ProxyLogin
        {
            set
            {
                SetValue("@ProxyLogin", value);
            }
        }
        
        public String ProxyPassword
        {
            set
            {
                SetValue("@ProxyPassword", value);
            }
        }
        
        /// <summary>
        /// Byte-typed as in SynchronizeReporter, so the same 0 to 255 limit and unchecked-cast wrap
        /// apply.
        /// </summary>
        public byte ProxyType
        {
            set
            {
                SetValue("@ProxyType", value);
            }
        }
        
        /// <summary>
        /// Boolean flag registered just before the three root-object strings; this class applies no
        /// rule linking it to them.
        /// </summary>
        public bool IsRoot
        {
            set
            {
                SetValue("@IsRoot", value);
            }
        }
        
        public String RootObjectName
        {
            set
            {
                SetValue("@RootObjectName", value);
            }
        }
        
        public String RootObjectKey
        {
            set
            {
                SetValue("@RootObjectKey", value);
            }
        }
        
        public String RootObjectMoRef
        {
            set
            {
                SetValue("@RootObjectMoRef", value);
            }
        }
        
        /// <summary>
        /// Passed to SetValue with no Kind check or conversion, like the currentTimeUTC setters.
        /// </summary>
        public DateTime ModificationDate
        {
            set
            {
                SetValue("@ModificationDate", value);
            }
        }
        
        /// <summary>
        /// Independent of Login and Password. Setting this flag does not clear or require either
        /// credential value in this class.
        /// </summary>
        public bool UseCustomCredentials
        {
            set
            {
                SetValue("@UseCustomCredentials", value);
            }
        }
        
        public bool IsDeleted
        {
            set
            {
                SetValue("@IsDeleted", value);
            }
        }
        
        /// <summary>
        /// The last parameter registered and the last value the full-value constructor assigns. It
        /// is a plain string with no format check, registered 38 wide as in SynchronizeReporter.
        /// </summary>
        public String InstanceUuid
        {
            set
            {
                SetValue("@InstanceUuid", value);
            }
        }
    }
}
