/*
 * Each sealed class binds one procedure name prefixed with reporter. to PRBase and describes that
 * procedure's parameters. The parameterless constructor passes the name to the base constructor
 * and registers each parameter with AddParameter. Every other constructor chains to it and then
 * attaches a connection and, if one is given, a transaction. Write-only properties pass values to
 * SetValue under the same names used at registration, so a setter's string must match its
 * AddParameter call exactly. Only one parameter is registered as InputOutput, and its property is
 * the only one with a getter, which reads the value back through GetValue.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Registers six inputs: three Int32 identifiers, two Boolean flags and the ANSI string
    /// ChainIDS. Compared with the cleanup variant that follows, it adds IsCommited and ChainIDS.
    /// </summary>
    public sealed class GetObjectsFromRootWithParentLink : PRBase
    {
        /// <summary>
        /// Runs first in every constructor chain of this class, so all six parameters exist before
        /// any setter calls SetValue.
        /// </summary>
        public GetObjectsFromRootWithParentLink() : base("reporter.GetObjectsFromRootWithParentLink")
        {
            // Int32 parameters carry 10 in the first trailing position, which is the number of
            // digits in Int32.MaxValue (2147483647). Int64 parameters in this file use 19 and Byte
            // parameters use 3, following the same digit-count pattern.
            AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
            AddParameter("@RootID", ParameterDirection.Input, "RootID", DbType.Int32, 10, 0, 0);
            AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
            // Boolean parameters pass zero in all three trailing positions.
            AddParameter("@IsRecursive", ParameterDirection.Input, "IsRecursive", DbType.Boolean, 0, 0, 0);
            AddParameter("@IsCommited", ParameterDirection.Input, "IsCommited", DbType.Boolean, 0, 0, 0);
            // ChainIDS is registered as AnsiString with 500 in the last position, unlike the Int32
            // ChainID above. Every string or XML parameter in this file puts its value in that
            // last slot (128, 300, 500, 1024 or -1) and leaves the first two at zero.
            AddParameter("@ChainIDS", ParameterDirection.Input, "ChainIDS", DbType.AnsiString, 0, 0, 500);
        }

        /// <summary>
        /// Attaches a connection after the chained parameterless constructor has registered the
        /// parameters. Values are then supplied through the properties.
        /// </summary>
        public GetObjectsFromRootWithParentLink(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        /// <summary>
        /// Sets the connection first and the transaction second. The value-taking constructor below
        /// has no transaction argument, so a caller who needs a transaction uses this form and
        /// assigns the properties afterwards.
        /// </summary>
        public GetObjectsFromRootWithParentLink(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Chains to the connection constructor and from there to the parameterless one, so
        /// registration is complete before these six assignments reach SetValue.
        /// </summary>
        public GetObjectsFromRootWithParentLink(SqlConnection connection, int _chainID, int _rootID, int _sessionID, bool _isRecursive, bool _isCommited, string _chainIDS) : this(connection)
        {
            ChainID = _chainID;
            RootID = _rootID;
            SessionID = _sessionID;
            IsRecursive = _isRecursive;
            IsCommited = _isCommited;
            ChainIDS = _chainIDS;
        }

        public int ChainID
        {
            set { SetValue("@ChainID", value); }
        }

        public int RootID
        {
            set { SetValue("@RootID", value); }
        }

        public int SessionID
        {
            set { SetValue("@SessionID", value); }
        }

        public bool IsRecursive
        {
            set { SetValue("@IsRecursive", value); }
        }

        public bool IsCommited
        {
            set { SetValue("@IsCommited", value); }
        }

        /// <summary>
        /// Passes the string on unchanged. Its AnsiString type and the 500 in the last position are
        /// fixed by the registration in the constructor, not by this setter.
        /// </summary>
        public string ChainIDS
        {
            set { SetValue("@ChainIDS", value); }
        }
    }

    /// <summary>
    /// Follows the same pattern under a suffixed procedure name but registers only ChainID, RootID,
    /// SessionID and IsRecursive. There are no IsCommited or ChainIDS properties to set.
    /// </summary>
    public sealed class GetObjectsFromRootWithParentLink_for_ObjectCleanUp : PRBase
    {
        public GetObjectsFromRootWithParentLink_for_ObjectCleanUp() : base("reporter.GetObjectsFromRootWithParentLink_for_ObjectCleanUp")
        {
            AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
            AddParameter("@RootID", ParameterDirection.Input, "RootID", DbType.Int32, 10, 0, 0);
            AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
            AddParameter("@IsRecursive", ParameterDirection.Input, "IsRecursive", DbType.Boolean, 0, 0, 0);
        }

        public GetObjectsFromRootWithParentLink_for_ObjectCleanUp(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        /// <summary>
        /// As in every class here, the connection is set before the transaction.
        /// </summary>
        public GetObjectsFromRootWithParentLink_for_ObjectCleanUp(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Assigns the four values through the setters in the same order they were registered.
        /// </summary>
        public GetObjectsFromRootWithParentLink_for_ObjectCleanUp(SqlConnection connection, int _chainID, int _rootID, int _sessionID, bool _isRecursive) : this(connection)
        {
            ChainID = _chainID;
            RootID = _rootID;
            SessionID = _sessionID;
            IsRecursive = _isRecursive;
        }

        public int ChainID
        {
            set { SetValue("@ChainID", value); }
        }

        public int RootID
        {
            set { SetValue("@RootID", value); }
        }

        public int SessionID
        {
            set { SetValue("@SessionID", value); }
        }

        public bool IsRecursive
        {
            set { SetValue("@IsRecursive", value); }
        }
    }

    /// <summary>
    /// Takes the root identifiers as an XML string rather than a single Int32 RootID. It adds a
    /// Boolean WithBusinessView and a Unicode SchemaName.
    /// </summary>
    public sealed class GetObjectsFromRootXml : PRBase
    {
        public GetObjectsFromRootXml() : base("reporter.GetObjectsFromRootXml")
        {
            AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
            // RootIDXml uses DbType.Xml with -1 in the last position. Every XML parameter in this
            // file uses that same pairing, while the C# property passes the value as a plain
            // string.
            AddParameter("@RootIDXml", ParameterDirection.Input, "RootIDXml", DbType.Xml, 0, 0, -1);
            AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
            AddParameter("@WithBusinessView", ParameterDirection.Input, "WithBusinessView", DbType.Boolean, 0, 0, 0);
            // SchemaName is registered as Unicode String rather than AnsiString, with 128 in the
            // last position.
            AddParameter("@SchemaName", ParameterDirection.Input, "SchemaName", DbType.String, 0, 0, 128);
        }

        public GetObjectsFromRootXml(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetObjectsFromRootXml(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// The XML argument reaches SetValue as a string; nothing in this class parses or checks
        /// it.
        /// </summary>
        public GetObjectsFromRootXml(SqlConnection connection, int _chainID, string _rootIDXml, int _sessionID, bool _withBusinessView, string _schemaName) : this(connection)
        {
            ChainID = _chainID;
            RootIDXml = _rootIDXml;
            SessionID = _sessionID;
            WithBusinessView = _withBusinessView;
            SchemaName = _schemaName;
        }

        public int ChainID
        {
            set { SetValue("@ChainID", value); }
        }

        public string RootIDXml
        {
            // Forwards the XML text unchanged; this setter does no parsing or validation.
            set { SetValue("@RootIDXml", value); }
        }

        public int SessionID
        {
            set { SetValue("@SessionID", value); }
        }

        public bool WithBusinessView
        {
            set { SetValue("@WithBusinessView", value); }
        }

        public string SchemaName
        {
            set { SetValue("@SchemaName", value); }
        }
    }

    /// <summary>
    /// Registers the same four parameters as GetObjectsFromRootXml, in the same order, but has no
    /// SchemaName.
    /// </summary>
    public sealed class GetObjectsFromRootXml_Reporter : PRBase
    {
        public GetObjectsFromRootXml_Reporter() : base("reporter.GetObjectsFromRootXml_Reporter")
        {
            AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
            AddParameter("@RootIDXml", ParameterDirection.Input, "RootIDXml", DbType.Xml, 0, 0, -1);
            AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
            AddParameter("@WithBusinessView", ParameterDirection.Input, "WithBusinessView", DbType.Boolean, 0, 0, 0);
        }

        public GetObjectsFromRootXml_Reporter(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetObjectsFromRootXml_Reporter(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Takes one argument fewer than the GetObjectsFromRootXml constructor because SchemaName
        /// is not registered here.
        /// </summary>
        public GetObjectsFromRootXml_Reporter(SqlConnection connection, int _chainID, string _rootIDXml, int _sessionID, bool _withBusinessView) : this(connection)
        {
            ChainID = _chainID;
            RootIDXml = _rootIDXml;
            SessionID = _sessionID;
            WithBusinessView = _withBusinessView;
        }

        public int ChainID
        {
            set { SetValue("@ChainID", value); }
        }

        public string RootIDXml
        {
            set { SetValue("@RootIDXml", value); }
        }

        public int SessionID
        {
            set { SetValue("@SessionID", value); }
        }

        public bool WithBusinessView
        {
            set { SetValue("@WithBusinessView", value); }
        }
    }

    /// <summary>
    /// Keeps ChainID and RootIDXml but replaces the single SessionID with a StartSessionID and
    /// EndSessionID pair, and adds the ForChangeManagement flag.
    /// </summary>
    public sealed class GetObjectsHistoryFromRootXml : PRBase
    {
        public GetObjectsHistoryFromRootXml() : base("reporter.GetObjectsHistoryFromRootXml")
        {
            AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
            AddParameter("@RootIDXml", ParameterDirection.Input, "RootIDXml", DbType.Xml, 0, 0, -1);
            AddParameter("@ForChangeManagement", ParameterDirection.Input, "ForChangeManagement", DbType.Boolean, 0, 0, 0);
            // The range is held as two separate Int32 inputs. Nothing here compares them: a start
            // of 10 and an end of 5 are both passed on as given.
            AddParameter("@StartSessionID", ParameterDirection.Input, "StartSessionID", DbType.Int32, 10, 0, 0);
            AddParameter("@EndSessionID", ParameterDirection.Input, "EndSessionID", DbType.Int32, 10, 0, 0);
        }

        public GetObjectsHistoryFromRootXml(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetObjectsHistoryFromRootXml(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// The arguments run chain, XML roots, flag, then the session range, which matches the
        /// registration order.
        /// </summary>
        public GetObjectsHistoryFromRootXml(SqlConnection connection, int _chainID, string _rootIDXml, bool _forChangeManagement, int _startSessionID, int _endSessionID) : this(connection)
        {
            ChainID = _chainID;
            RootIDXml = _rootIDXml;
            ForChangeManagement = _forChangeManagement;
            StartSessionID = _startSessionID;
            EndSessionID = _endSessionID;
        }

        public int ChainID
        {
            set { SetValue("@ChainID", value); }
        }

        public string RootIDXml
        {
            set { SetValue("@RootIDXml", value); }
        }

        public bool ForChangeManagement
        {
            set { SetValue("@ForChangeManagement", value); }
        }

        public int StartSessionID
        {
            set { SetValue("@StartSessionID", value); }
        }

        public int EndSessionID
        {
            set { SetValue("@EndSessionID", value); }
        }
    }

    /// <summary>
    /// Registers one XML parameter, ObjectIDs, and no other inputs.
    /// </summary>
    public sealed class GetObjectsWithNamesByObjIds : PRBase
    {
        public GetObjectsWithNamesByObjIds() : base("reporter.GetObjectsWithNamesByObjIds")
        {
            AddParameter("@ObjectIDs", ParameterDirection.Input, "ObjectIDs", DbType.Xml, 0, 0, -1);
        }

        public GetObjectsWithNamesByObjIds(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetObjectsWithNamesByObjIds(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// The string is handed straight to the ObjectIDs setter, so it takes the XML type
        /// registered in the parameterless constructor.
        /// </summary>
        public GetObjectsWithNamesByObjIds(SqlConnection connection, string _objectIDs) : this(connection)
        {
            ObjectIDs = _objectIDs;
        }

        public string ObjectIDs
        {
            set { SetValue("@ObjectIDs", value); }
        }
    }

    /// <summary>
    /// Registers only the three Int32 inputs it shares with GetObjectsFromRootWithParentLink
    /// (ChainID, RootID and SessionID) and no flags.
    /// </summary>
    public sealed class GetObjectTypeCountFromRoot : PRBase
    {
        public GetObjectTypeCountFromRoot() : base("reporter.GetObjectTypeCountFromRoot")
        {
            AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
            AddParameter("@RootID", ParameterDirection.Input, "RootID", DbType.Int32, 10, 0, 0);
            AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }

        public GetObjectTypeCountFromRoot(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetObjectTypeCountFromRoot(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetObjectTypeCountFromRoot(SqlConnection connection, int _chainID, int _rootID, int _sessionID) : this(connection)
        {
            ChainID = _chainID;
            RootID = _rootID;
            SessionID = _sessionID;
        }

        public int ChainID
        {
            set { SetValue("@ChainID", value); }
        }

        public int RootID
        {
            set { SetValue("@RootID", value); }
        }

        public int SessionID
        {
            set { SetValue("@SessionID", value); }
        }
    }

    public sealed class GetPermittedObjectsForUser : PRBase
    {
        public GetPermittedObjectsForUser() : base("reporter.GetPermittedObjectsForUser")
        {
            AddParameter("@userID", ParameterDirection.Input, "userID", DbType.Int32, 10, 0, 0);
            AddParameter("@sessionID", ParameterDirection.Input, "sessionID", DbType.Int32, 10, 0, 0);
        }

        public GetPermittedObjectsForUser(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetPermittedObjectsForUser(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Assigns the user first and the session second, matching the registration order.
        /// </summary>
        public GetPermittedObjectsForUser(SqlConnection connection, int _userID, int _sessionID) : this(connection)
        {
            userID = _userID;
            sessionID = _sessionID;
        }

        public int userID
        {
            set { SetValue("@userID", value); }
        }

        public int sessionID
        {
            set { SetValue("@sessionID", value); }
        }
    }

    /// <summary>
    /// Registers no parameters, so the class has only the connection and transaction constructors
    /// and no properties.
    /// </summary>
    public sealed class GetPostProcessingCollectionJobProcedures : PRBase
    {
        public GetPostProcessingCollectionJobProcedures() : base("reporter.GetPostProcessingCollectionJobProcedures")
        {
        }

        public GetPostProcessingCollectionJobProcedures(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetPostProcessingCollectionJobProcedures(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
    }

    /// <summary>
    /// Registers two Int32 inputs, TaskID and SessionID.
    /// </summary>
    public sealed class GetPreviousSuccessfulTaskSession : PRBase
    {
        public GetPreviousSuccessfulTaskSession() : base("reporter.GetPreviousSuccessfulTaskSession")
        {
            AddParameter("@TaskID", ParameterDirection.Input, "TaskID", DbType.Int32, 10, 0, 0);
            AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }

        public GetPreviousSuccessfulTaskSession(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetPreviousSuccessfulTaskSession(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetPreviousSuccessfulTaskSession(SqlConnection connection, int _taskID, int _sessionID) : this(connection)
        {
            TaskID = _taskID;
            SessionID = _sessionID;
        }

        public int TaskID
        {
            set { SetValue("@TaskID", value); }
        }

        public int SessionID
        {
            set { SetValue("@SessionID", value); }
        }
    }

    public sealed class GetProcedureParameters : PRBase
    {
        public GetProcedureParameters() : base("reporter.GetProcedureParameters")
        {
            AddParameter("@schemaname", ParameterDirection.Input, "schemaname", DbType.String, 0, 0, 1024);
            AddParameter("@spname", ParameterDirection.Input, "spname", DbType.String, 0, 0, 1024);
        }

        public GetProcedureParameters(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetProcedureParameters(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Takes the schema name before the procedure name, matching the registration order.
        /// </summary>
        public GetProcedureParameters(SqlConnection connection, string _schemaname, string _spname) : this(connection)
        {
            schemaname = _schemaname;
            spname = _spname;
        }

        public string schemaname
        {
            set { SetValue("@schemaname", value); }
        }

        public string spname
        {
            set { SetValue("@spname", value); }
        }
    }

    /// <summary>
    /// TaskType is a Byte registered with 3, the number of digits in Byte.MaxValue (255). Because
    /// the property type is byte, callers can only pass values from 0 to 255.
    /// </summary>
    public sealed class GetProcessingContainers : PRBase
    {
        public GetProcessingContainers() : base("reporter.GetProcessingContainers")
        {
            AddParameter("@TaskType", ParameterDirection.Input, "TaskType", DbType.Byte, 3, 0, 0);
        }

        public GetProcessingContainers(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetProcessingContainers(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Stores the single byte argument through the TaskType setter.
        /// </summary>
        public GetProcessingContainers(SqlConnection connection, byte _taskType) : this(connection)
        {
            TaskType = _taskType;
        }

        public byte TaskType
        {
            set { SetValue("@TaskType", value); }
        }
    }

    /// <summary>
    /// Registers one Int32 input, ObjectType.
    /// </summary>
    public sealed class GetPropertiesCustomBackupInfrastructure : PRBase
    {
        public GetPropertiesCustomBackupInfrastructure() : base("reporter.GetPropertiesCustomBackupInfrastructure")
        {
            AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", DbType.Int32, 10, 0, 0);
        }

        public GetPropertiesCustomBackupInfrastructure(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetPropertiesCustomBackupInfrastructure(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetPropertiesCustomBackupInfrastructure(SqlConnection connection, int _objectType) : this(connection)
        {
            ObjectType = _objectType;
        }

        public int ObjectType
        {
            set { SetValue("@ObjectType", value); }
        }
    }

    /// <summary>
    /// Registers no parameters and exposes only the connection and transaction constructors.
    /// </summary>
    public sealed class GetPropertyRows : PRBase
    {
        public GetPropertyRows() : base("reporter.GetPropertyRows")
        {
        }

        public GetPropertyRows(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetPropertyRows(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
    }

    /// <summary>
    /// RootObjectsStr is a Unicode String with -1 in the last position. Unlike the XML root inputs
    /// of the earlier classes, root objects arrive here as plain text.
    /// </summary>
    public sealed class GetPropsContentPS : PRBase
    {
        public GetPropsContentPS() : base("reporter.GetPropsContentPS")
        {
            AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
            AddParameter("@RootObjectsStr", ParameterDirection.Input, "RootObjectsStr", DbType.String, 0, 0, -1);
            AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }

        public GetPropsContentPS(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetPropsContentPS(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Sets ChainID, RootObjectsStr and SessionID in registration order.
        /// </summary>
        public GetPropsContentPS(SqlConnection connection, int _chainID, string _rootObjectsStr, int _sessionID) : this(connection)
        {
            ChainID = _chainID;
            RootObjectsStr = _rootObjectsStr;
            SessionID = _sessionID;
        }

        public int ChainID
        {
            set { SetValue("@ChainID", value); }
        }

        public string RootObjectsStr
        {
            set { SetValue("@RootObjectsStr", value); }
        }

        public int SessionID
        {
            set { SetValue("@SessionID", value); }
        }
    }

    /// <summary>
    /// EntityID is the only Int64 parameter in this file. It is registered with 19, the number of
    /// digits in Int64.MaxValue (9223372036854775807).
    /// </summary>
    public sealed class GetReporterObjectIdByMonitorEntity : PRBase
    {
        public GetReporterObjectIdByMonitorEntity() : base("reporter.GetReporterObjectIdByMonitorEntity")
        {
            AddParameter("@EntityID", ParameterDirection.Input, "EntityID", DbType.Int64, 19, 0, 0);
            AddParameter("@AllMatched", ParameterDirection.Input, "AllMatched", DbType.Boolean, 0, 0, 0);
        }

        public GetReporterObjectIdByMonitorEntity(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetReporterObjectIdByMonitorEntity(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetReporterObjectIdByMonitorEntity(SqlConnection connection, long _entityID, bool _allMatched) : this(connection)
        {
            EntityID = _entityID;
            AllMatched = _allMatched;
        }

        /// <summary>
        /// Because the property takes a long, an identifier above Int32.MaxValue, such as
        /// 3000000000, reaches SetValue without being truncated.
        /// </summary>
        public long EntityID
        {
            set { SetValue("@EntityID", value); }
        }

        public bool AllMatched
        {
            set { SetValue("@AllMatched", value); }
        }
    }

    /// <summary>
    /// Registers an Int32 TaskID and a Boolean DeletedTask.
    /// </summary>
    public sealed class GetReportingTaskSettings : PRBase
    {
        public GetReportingTaskSettings() : base("reporter.GetReportingTaskSettings")
        {
            AddParameter("@TaskID", ParameterDirection.Input, "TaskID", DbType.Int32, 10, 0, 0);
            AddParameter("@DeletedTask", ParameterDirection.Input, "DeletedTask", DbType.Boolean, 0, 0, 0);
        }

        public GetReportingTaskSettings(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetReportingTaskSettings(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetReportingTaskSettings(SqlConnection connection, int _taskID, bool _deletedTask) : this(connection)
        {
            TaskID = _taskID;
            DeletedTask = _deletedTask;
        }

        public int TaskID
        {
            set { SetValue("@TaskID", value); }
        }

        public bool DeletedTask
        {
            set { SetValue("@DeletedTask", value); }
        }
    }

    /// <summary>
    /// The single Int32 input keeps the rs_ prefix in both its parameter name and its property
    /// name.
    /// </summary>
    public sealed class GetReportTag : PRBase
    {
        public GetReportTag() : base("reporter.GetReportTag")
        {
            AddParameter("@rs_ReportDefinition", ParameterDirection.Input, "rs_ReportDefinition", DbType.Int32, 10, 0, 0);
        }

        public GetReportTag(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetReportTag(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetReportTag(SqlConnection connection, int _rs_ReportDefinition) : this(connection)
        {
            rs_ReportDefinition = _rs_ReportDefinition;
        }

        public int rs_ReportDefinition
        {
            set { SetValue("@rs_ReportDefinition", value); }
        }
    }

    /// <summary>
    /// Registers an Int32 Id and a Unicode Name with 1024 in the last position.
    /// </summary>
    public sealed class GetResourceLibrary : PRBase
    {
        public GetResourceLibrary() : base("reporter.GetResourceLibrary")
        {
            AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 1024);
        }

        public GetResourceLibrary(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetResourceLibrary(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetResourceLibrary(SqlConnection connection, int _id, string _name) : this(connection)
        {
            Id = _id;
            Name = _name;
        }

        public int Id
        {
            set { SetValue("@Id", value); }
        }

        public string Name
        {
            set { SetValue("@Name", value); }
        }
    }

    /// <summary>
    /// Combines an Int32 ExtensionModule with a Byte ResourceType registered with 3.
    /// </summary>
    public sealed class GetResourceLibraryHotFixes : PRBase
    {
        public GetResourceLibraryHotFixes() : base("reporter.GetResourceLibraryHotFixes")
        {
            AddParameter("@ExtensionModule", ParameterDirection.Input, "ExtensionModule", DbType.Int32, 10, 0, 0);
            AddParameter("@ResourceType", ParameterDirection.Input, "ResourceType", DbType.Byte, 3, 0, 0);
        }

        public GetResourceLibraryHotFixes(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetResourceLibraryHotFixes(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// The byte parameter limits ResourceType to 0 through 255 at the call site.
        /// </summary>
        public GetResourceLibraryHotFixes(SqlConnection connection, int _extensionModule, byte _resourceType) : this(connection)
        {
            ExtensionModule = _extensionModule;
            ResourceType = _resourceType;
        }

        public int ExtensionModule
        {
            set { SetValue("@ExtensionModule", value); }
        }

        public byte ResourceType
        {
            set { SetValue("@ResourceType", value); }
        }
    }

    /// <summary>
    /// Registers only the Byte ResourceType, the same registration that GetResourceLibraryHotFixes
    /// uses as its second input.
    /// </summary>
    public sealed class GetResourceLibraryResources : PRBase
    {
        public GetResourceLibraryResources() : base("reporter.GetResourceLibraryResources")
        {
            AddParameter("@ResourceType", ParameterDirection.Input, "ResourceType", DbType.Byte, 3, 0, 0);
        }

        public GetResourceLibraryResources(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetResourceLibraryResources(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetResourceLibraryResources(SqlConnection connection, byte _resourceType) : this(connection)
        {
            ResourceType = _resourceType;
        }

        public byte ResourceType
        {
            set { SetValue("@ResourceType", value); }
        }
    }

    /// <summary>
    /// Here Id is a Byte, whereas GetResourceLibrary's Id is an Int32. Each class declares a
    /// property type that matches its own registration.
    /// </summary>
    public sealed class GetResourceType : PRBase
    {
        public GetResourceType() : base("reporter.GetResourceType")
        {
            AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Byte, 3, 0, 0);
        }

        public GetResourceType(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetResourceType(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetResourceType(SqlConnection connection, byte _id) : this(connection)
        {
            Id = _id;
        }

        public byte Id
        {
            set { SetValue("@Id", value); }
        }
    }

    /// <summary>
    /// Registers no parameters and exposes only the connection and transaction constructors.
    /// </summary>
    public sealed class GetRoles : PRBase
    {
        public GetRoles() : base("reporter.GetRoles")
        {
        }

        public GetRoles(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetRoles(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
    }

    /// <summary>
    /// Registers one Int32 input, ObjectID.
    /// </summary>
    public sealed class GetRootObjectVisibility : PRBase
    {
        public GetRootObjectVisibility() : base("reporter.GetRootObjectVisibility")
        {
            AddParameter("@ObjectID", ParameterDirection.Input, "ObjectID", DbType.Int32, 10, 0, 0);
        }

        public GetRootObjectVisibility(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetRootObjectVisibility(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetRootObjectVisibility(SqlConnection connection, int _objectID) : this(connection)
        {
            ObjectID = _objectID;
        }

        public int ObjectID
        {
            set { SetValue("@ObjectID", value); }
        }
    }

    /// <summary>
    /// CountOfItems is the only InputOutput parameter in this file and can be read back through its
    /// getter. ObjectKey is an input Unicode string with 300 in the last position.
    /// </summary>
    public sealed class GetRootObjectVisibilityByKey : PRBase
    {
        public GetRootObjectVisibilityByKey() : base("reporter.GetRootObjectVisibilityByKey")
        {
            // Registered as InputOutput, so the caller supplies an initial value and the getter
            // later reads back whatever GetValue holds for this name.
            AddParameter("@CountOfItems", ParameterDirection.InputOutput, "CountOfItems", DbType.Int32, 10, 0, 0);
            AddParameter("@ObjectKey", ParameterDirection.Input, "ObjectKey", DbType.String, 0, 0, 300);
        }

        public GetRootObjectVisibilityByKey(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public GetRootObjectVisibilityByKey(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Takes an initial CountOfItems because that parameter carries a value in both directions.
        /// For example, passing 0 seeds the input side before the call.
        /// </summary>
        public GetRootObjectVisibilityByKey(SqlConnection connection, int _countOfItems, string _objectKey) : this(connection)
        {
            CountOfItems = _countOfItems;
            ObjectKey = _objectKey;
        }

        /// <summary>
        /// The only property in this file with both accessors.
        /// </summary>
        public int CountOfItems
        {
            // The unboxing cast needs GetValue to return a boxed int. Any other runtime value,
            // including null or DBNull, makes the cast throw.
            get { return (int)GetValue("@CountOfItems"); }
            set { SetValue("@CountOfItems", value); }
        }

        public string ObjectKey
        {
            // Forwards the key string unchanged. Its Unicode type and the 300 in the last position
            // come from the registration.
            set { SetValue("@ObjectKey", value); }
        }
    }
}
