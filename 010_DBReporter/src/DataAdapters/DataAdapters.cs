/*
 * Wraps eleven reporter-schema procedure names as sealed PRBase subclasses, one class per name.
 * Each class follows the same path: its default constructor passes the schema-qualified name to
 * the base and registers every parameter through AddParameter. The connection and transaction
 * constructors chain to that default constructor, so registration always happens first. The
 * value-taking constructors then fill the parameters through property setters, and each setter
 * forwards its value to SetValue under the registered name. Only the parameters registered as
 * InputOutput get a getter, which reads the value back through GetValue.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;
using DataSetLib.CommonDAs;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Carries four boolean inputs and nothing else. Every property is write-only, so a caller can
    /// set these flags on the object but can never read them back from it.
    /// </summary>
    public sealed class UpdateNotificationsSetting : PRBase
    {
        /// <summary>
        /// Registers the four parameters in a fixed order. Every other constructor chains here, so
        /// the registrations exist before any connection, transaction or value is applied.
        /// </summary>
        public UpdateNotificationsSetting()
            : base("reporter.UpdateNotificationsSetting")
        {
            // Boolean parameters pass zeros for all three trailing numbers. Int32 parameters in
            // this file pass 10 first and Byte parameters pass 3, so copy the pattern that matches
            // the type when adding a new parameter.
            AddParameter("@Enabled", ParameterDirection.Input, "Enabled", DbType.Boolean, 0, 0, 0);
            AddParameter("@OnFailure", ParameterDirection.Input, "OnFailure", DbType.Boolean, 0, 0, 0);
            AddParameter("@OnWarning", ParameterDirection.Input, "OnWarning", DbType.Boolean, 0, 0, 0);
            AddParameter("@OnSuccess", ParameterDirection.Input, "OnSuccess", DbType.Boolean, 0, 0, 0);
        }

        /// <summary>
        /// Runs the default constructor first, then binds the connection. The parameters are
        /// registered but hold no values yet.
        /// </summary>
        public UpdateNotificationsSetting(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
            
        /// <summary>
        /// None of the value-taking overloads accepts a transaction. To run inside a transaction
        /// with values set, use this overload and then assign the properties one by one.
        /// </summary>
        public UpdateNotificationsSetting(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Chains through this(connection), which in turn chains through this(). The order is
        /// therefore registration, then connection, then the four values, so each setter below
        /// finds its parameter already registered.
        /// </summary>
        public UpdateNotificationsSetting(SqlConnection connection, bool _enabled, bool _onFailure, bool _onWarning, bool _onSuccess): this(connection)
        {
             Enabled = _enabled;
             OnFailure = _onFailure;
             OnWarning = _onWarning;
             OnSuccess = _onSuccess;
        }
        /// <summary>
        /// Every setter in this file keys SetValue by a literal name that must match the string
        /// given to AddParameter exactly, including the leading "@". Renaming one string without
        /// the other separates the property from its parameter.
        /// </summary>
        public bool Enabled
        {
            set
            {
                this.SetValue("@Enabled", value);
            }
        }
        public bool OnFailure
        {
            set
            {
                this.SetValue("@OnFailure", value);
            }
        }
        public bool OnWarning
        {
            set
            {
                this.SetValue("@OnWarning", value);
            }
        }
        public bool OnSuccess
        {
            set
            {
                this.SetValue("@OnSuccess", value);
            }
        }
    }

    /// <summary>
    /// Sends five input values: an int identifier, a string key, a byte type and two int
    /// identifiers. No member reads anything back.
    /// </summary>
    public sealed class UpdateObjectRow : PRBase
    {
        public UpdateObjectRow()
            : base("reporter.UpdateObjectRow")
        {
            // Registered as Input only, unlike the ID in UpdateResourceLibrary, so this class
            // never receives an identifier back.
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            // String parameters pass zeros for the first two numbers and put their figure last;
            // here it is 300.
            AddParameter("@ObjectKey", ParameterDirection.Input, "ObjectKey", DbType.String, 0, 0, 300);
            // The Byte parameter pairs with a byte property, so a caller holding an int such as
            // 300 must narrow it explicitly before assigning, and the narrowing happens in the
            // caller, not here.
            AddParameter("@TypeID", ParameterDirection.Input, "TypeID", DbType.Byte, 3, 0, 0);
            AddParameter("@CreationID", ParameterDirection.Input, "CreationID", DbType.Int32, 10, 0, 0);
            AddParameter("@DeletionID", ParameterDirection.Input, "DeletionID", DbType.Int32, 10, 0, 0);
        }

        public UpdateObjectRow(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
            
        public UpdateObjectRow(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Assigns the five values in the same order they were registered. A caller can also use
        /// the connection-only constructor and set just some of the properties.
        /// </summary>
        public UpdateObjectRow(SqlConnection connection, int _id, string _objectKey, byte _typeID, int _creationID, int _deletionID): this(connection)
        {
             ID = _id;
             ObjectKey = _objectKey;
             TypeID = _typeID;
             CreationID = _creationID;
             DeletionID = _deletionID;
        }
        public int ID
        {
            set
            {
                this.SetValue("@ID", value);
            }
        }
        /// <summary>
        /// The string is forwarded to SetValue unchanged; this class does no trimming and no length
        /// check against the registered 300.
        /// </summary>
        public string ObjectKey
        {
            set
            {
                this.SetValue("@ObjectKey", value);
            }
        }
        public byte TypeID
        {
            set
            {
                this.SetValue("@TypeID", value);
            }
        }
        public int CreationID
        {
            set
            {
                this.SetValue("@CreationID", value);
            }
        }
        public int DeletionID
        {
            set
            {
                this.SetValue("@DeletionID", value);
            }
        }
    }

    /// <summary>
    /// The largest class here after UpdateTask, with fourteen parameters. Its first parameter is
    /// the only one whose value can come back, through the ReportingSettingsID getter.
    /// </summary>
    public sealed class UpdateReportingTask : PRBase
    {
        public UpdateReportingTask()
            : base("reporter.UpdateReportingTask")
        {
            // InputOutput is the reason ReportingSettingsID has a getter while every other
            // property in this class is write-only.
            AddParameter("@ReportingSettingsID", ParameterDirection.InputOutput, "ReportingSettingsID", DbType.Int32, 10, 0, 0);
            AddParameter("@TaskID", ParameterDirection.Input, "TaskID", DbType.Int32, 10, 0, 0);
            // Both path-like strings register 256 as their last number.
            AddParameter("@ReportsFolderPath", ParameterDirection.Input, "ReportsFolderPath", DbType.String, 0, 0, 256);
            AddParameter("@ScriptFileName", ParameterDirection.Input, "ScriptFileName", DbType.String, 0, 0, 256);
            AddParameter("@SendOnlyNonEmpty", ParameterDirection.Input, "SendOnlyNonEmpty", DbType.Boolean, 0, 0, 0);
            AddParameter("@ReportingObjectType", ParameterDirection.Input, "ReportingObjectType", DbType.Int32, 10, 0, 0);
            AddParameter("@Dashboard", ParameterDirection.Input, "Dashboard", DbType.Int32, 10, 0, 0);
            AddParameter("@User", ParameterDirection.Input, "User", DbType.Int32, 10, 0, 0);
            AddParameter("@SSRSReport", ParameterDirection.Input, "SSRSReport", DbType.Int32, 10, 0, 0);
            AddParameter("@Folder", ParameterDirection.Input, "Folder", DbType.Int32, 10, 0, 0);
            AddParameter("@VMRReport", ParameterDirection.Input, "VMRReport", DbType.Int32, 10, 0, 0);
            // Registers 10 as its last number, the smallest figure given to any string parameter
            // in the file.
            AddParameter("@SSRSReportFormat", ParameterDirection.Input, "SSRSReportFormat", DbType.String, 0, 0, 10);
            AddParameter("@ReportCaption", ParameterDirection.Input, "ReportCaption", DbType.String, 0, 0, 300);
            AddParameter("@AttachDashboard", ParameterDirection.Input, "AttachDashboard", DbType.Boolean, 0, 0, 0);
        }

        public UpdateReportingTask(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
            
        public UpdateReportingTask(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Takes fourteen values, in the same order as the registrations above. As with the other
        /// value constructors, no transaction can be passed, so transactional use goes through the
        /// two-argument constructor and the setters.
        /// </summary>
        public UpdateReportingTask(SqlConnection connection, int _reportingSettingsID, int _taskID, string _reportsFolderPath, string _scriptFileName, bool _sendOnlyNonEmpty, int _reportingObjectType, int _dashboard, int _user, int _ssrsReport, int _folder, int _vmrReport, string _ssrsReportFormat, string _reportCaption, bool _attachDashboard): this(connection)
        {
             ReportingSettingsID = _reportingSettingsID;
             TaskID = _taskID;
             ReportsFolderPath = _reportsFolderPath;
             ScriptFileName = _scriptFileName;
             SendOnlyNonEmpty = _sendOnlyNonEmpty;
             ReportingObjectType = _reportingObjectType;
             Dashboard = _dashboard;
             User = _user;
             SSRSReport = _ssrsReport;
             Folder = _folder;
             VMRReport = _vmrReport;
             SSRSReportFormat = _ssrsReportFormat;
             ReportCaption = _reportCaption;
             AttachDashboard = _attachDashboard;
        }
        /// <summary>
        /// Reads the parameter back through GetValue and unboxes it with a hard (int) cast. If
        /// GetValue yields null or anything that is not a boxed int, the cast throws instead of
        /// returning a default.
        /// </summary>
        public int ReportingSettingsID
        {
            get
            {
                return (int)GetValue("@ReportingSettingsID");
            }
            set
            {
                // Setting this before the call supplies the input half of the InputOutput
                // parameter; reading it afterwards goes through the getter above.
                this.SetValue("@ReportingSettingsID", value);
            }
        }
        public int TaskID
        {
            set
            {
                this.SetValue("@TaskID", value);
            }
        }
        public string ReportsFolderPath
        {
            set
            {
                this.SetValue("@ReportsFolderPath", value);
            }
        }
        public string ScriptFileName
        {
            set
            {
                this.SetValue("@ScriptFileName", value);
            }
        }
        public bool SendOnlyNonEmpty
        {
            set
            {
                this.SetValue("@SendOnlyNonEmpty", value);
            }
        }
        public int ReportingObjectType
        {
            set
            {
                this.SetValue("@ReportingObjectType", value);
            }
        }
        /// <summary>
        /// Dashboard, User, SSRSReport, Folder and VMRReport are all plain Int32 inputs with the
        /// same 10, 0, 0 pattern. Nothing in this class ties them to one another or to
        /// ReportingObjectType.
        /// </summary>
        public int Dashboard
        {
            set
            {
                this.SetValue("@Dashboard", value);
            }
        }
        public int User
        {
            set
            {
                this.SetValue("@User", value);
            }
        }
        public int SSRSReport
        {
            set
            {
                this.SetValue("@SSRSReport", value);
            }
        }
        public int Folder
        {
            set
            {
                this.SetValue("@Folder", value);
            }
        }
        public int VMRReport
        {
            set
            {
                this.SetValue("@VMRReport", value);
            }
        }
        public string SSRSReportFormat
        {
            set
            {
                this.SetValue("@SSRSReportFormat", value);
            }
        }
        public string ReportCaption
        {
            set
            {
                this.SetValue("@ReportCaption", value);
            }
        }
        /// <summary>
        /// The second boolean switch besides SendOnlyNonEmpty; like every other setter in this
        /// class, it only stores the value under its parameter name.
        /// </summary>
        public bool AttachDashboard
        {
            set
            {
                this.SetValue("@AttachDashboard", value);
            }
        }
    }

    /// <summary>
    /// Registers five parameters, one of which comes back. ID is InputOutput and is the only
    /// property in this class with a getter.
    /// </summary>
    public sealed class UpdateResourceLibrary : PRBase
    {
        public UpdateResourceLibrary()
            : base("reporter.UpdateResourceLibrary")
        {
            // Same InputOutput-plus-getter pairing as ReportingSettingsID in UpdateReportingTask.
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@ResourceType", ParameterDirection.Input, "ResourceType", DbType.Byte, 3, 0, 0);
            // FileName registers 1024 as its last number, matching Name in UpdateTask.
            AddParameter("@FileName", ParameterDirection.Input, "FileName", DbType.String, 0, 0, 1024);
            // The only Binary parameter in the file. It passes -1 as the last number, the same
            // figure used by Details and by the XML and text strings of the vmr classes.
            AddParameter("@Data", ParameterDirection.Input, "Data", DbType.Binary, 0, 0, -1);
            AddParameter("@ExtensionModule", ParameterDirection.Input, "ExtensionModule", DbType.Int32, 10, 0, 0);
        }

        public UpdateResourceLibrary(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
            
        public UpdateResourceLibrary(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// The byte array is handed to the Data setter as received. Nothing here checks its length
        /// or whether it is null.
        /// </summary>
        public UpdateResourceLibrary(SqlConnection connection, int _id, byte _resourceType, string _fileName, byte[] _data, int _extensionModule): this(connection)
        {
             ID = _id;
             ResourceType = _resourceType;
             FileName = _fileName;
             Data = _data;
             ExtensionModule = _extensionModule;
        }
        /// <summary>
        /// Unboxes through a hard (int) cast, so a null or non-int value from GetValue makes the
        /// getter throw rather than return zero.
        /// </summary>
        public int ID
        {
            get
            {
                return (int)GetValue("@ID");
            }
            set
            {
                this.SetValue("@ID", value);
            }
        }
        public byte ResourceType
        {
            set
            {
                this.SetValue("@ResourceType", value);
            }
        }
        public string FileName
        {
            set
            {
                this.SetValue("@FileName", value);
            }
        }
        /// <summary>
        /// Write-only, like every other property in this class except ID.
        /// </summary>
        public byte[] Data
        {
            set
            {
                this.SetValue("@Data", value);
            }
        }
        public int ExtensionModule
        {
            set
            {
                this.SetValue("@ExtensionModule", value);
            }
        }
    }

    /// <summary>
    /// Registers no parameters and exposes no properties. It has no value-taking constructor, only
    /// the procedure name plus an optional connection and transaction.
    /// </summary>
    public sealed class UpdateServiceState : PRBase
    {
        /// <summary>
        /// The body is empty on purpose, because there is nothing to register. The base constructor
        /// call alone sets the procedure name.
        /// </summary>
        public UpdateServiceState()
            : base("reporter.UpdateServiceState")
        {
        }

        public UpdateServiceState(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
            
        public UpdateServiceState(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
    }

    /// <summary>
    /// Updates a log entry through three inputs: an id, a timestamp and a text body.
    /// </summary>
    public sealed class UpdateSessionLogUTC : PRBase
    {
        public UpdateSessionLogUTC()
            : base("reporter.UpdateSessionLogUTC")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            // The DateTime is registered with the generic DateTime type. Neither this line nor the
            // LogDateTime setter converts the value, so a local time passed in reaches SetValue
            // unchanged despite the class name.
            AddParameter("@LogDateTime", ParameterDirection.Input, "LogDateTime", DbType.DateTime, 0, 0, 0);
            // Details uses -1 as its last number, like the Data binary in UpdateResourceLibrary.
            AddParameter("@Details", ParameterDirection.Input, "Details", DbType.String, 0, 0, -1);
        }

        public UpdateSessionLogUTC(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
            
        public UpdateSessionLogUTC(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Assigns id, timestamp and details in registration order. All three properties are
        /// write-only, so no value can be read back after the call.
        /// </summary>
        public UpdateSessionLogUTC(SqlConnection connection, int _id, DateTime _logDateTime, string _details): this(connection)
        {
             ID = _id;
             LogDateTime = _logDateTime;
             Details = _details;
        }
        public int ID
        {
            set
            {
                this.SetValue("@ID", value);
            }
        }
        public DateTime LogDateTime
        {
            set
            {
                this.SetValue("@LogDateTime", value);
            }
        }
        public string Details
        {
            set
            {
                this.SetValue("@Details", value);
            }
        }
    }

    /// <summary>
    /// Carries seventeen input parameters and registers no output, so every property is write-only.
    /// </summary>
    public sealed class UpdateTask : PRBase
    {
        public UpdateTask()
            : base("reporter.UpdateTask")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            // TypeID and TaskStatus are Byte parameters, while TaskType and TaskOptions further
            // down are Int32. The byte ones cap caller values at 255 through the property type
            // itself.
            AddParameter("@TypeID", ParameterDirection.Input, "TypeID", DbType.Byte, 3, 0, 0);
            AddParameter("@TaskStatus", ParameterDirection.Input, "TaskStatus", DbType.Byte, 3, 0, 0);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 1024);
            AddParameter("@Period", ParameterDirection.Input, "Period", DbType.Int32, 10, 0, 0);
            // The schedule fields Days, Months, MonthWeekNumbers and MonthDays are plain strings
            // with last numbers 70, 100, 50 and 50. This class does not build or check their
            // contents.
            AddParameter("@Days", ParameterDirection.Input, "Days", DbType.String, 0, 0, 70);
            AddParameter("@IsDeleted", ParameterDirection.Input, "IsDeleted", DbType.Boolean, 0, 0, 0);
            // StartDate and ModificationDate are both DateTime inputs. Neither setter adjusts or
            // validates the value.
            AddParameter("@StartDate", ParameterDirection.Input, "StartDate", DbType.DateTime, 0, 0, 0);
            AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, 200);
            AddParameter("@TaskType", ParameterDirection.Input, "TaskType", DbType.Int32, 10, 0, 0);
            AddParameter("@TaskOptions", ParameterDirection.Input, "TaskOptions", DbType.Int32, 10, 0, 0);
            AddParameter("@ModificationDate", ParameterDirection.Input, "ModificationDate", DbType.DateTime, 0, 0, 0);
            AddParameter("@Disabled", ParameterDirection.Input, "Disabled", DbType.Boolean, 0, 0, 0);
            AddParameter("@Months", ParameterDirection.Input, "Months", DbType.String, 0, 0, 100);
            AddParameter("@MonthWeekNumbers", ParameterDirection.Input, "MonthWeekNumbers", DbType.String, 0, 0, 50);
            AddParameter("@MonthDays", ParameterDirection.Input, "MonthDays", DbType.String, 0, 0, 50);
            // TimeZoneID is a string with 32 as its last number, not a numeric id.
            AddParameter("@TimeZoneID", ParameterDirection.Input, "TimeZoneID", DbType.String, 0, 0, 32);
        }

        public UpdateTask(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
            
        public UpdateTask(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Takes all seventeen values in registration order. A caller that needs only a few of them
        /// can use a shorter constructor and set just those properties.
        /// </summary>
        public UpdateTask(SqlConnection connection, int _id, byte _typeID, byte _taskStatus, string _name, int _period, string _days, bool _isDeleted, DateTime _startDate, string _description, int _taskType, int _taskOptions, DateTime _modificationDate, bool _disabled, string _months, string _monthWeekNumbers, string _monthDays, string _timeZoneID): this(connection)
        {
             ID = _id;
             TypeID = _typeID;
             TaskStatus = _taskStatus;
             Name = _name;
             Period = _period;
             Days = _days;
             IsDeleted = _isDeleted;
             StartDate = _startDate;
             Description = _description;
             TaskType = _taskType;
             TaskOptions = _taskOptions;
             ModificationDate = _modificationDate;
             Disabled = _disabled;
             Months = _months;
             MonthWeekNumbers = _monthWeekNumbers;
             MonthDays = _monthDays;
             TimeZoneID = _timeZoneID;
        }
        public int ID
        {
            set
            {
                this.SetValue("@ID", value);
            }
        }
        public byte TypeID
        {
            set
            {
                this.SetValue("@TypeID", value);
            }
        }
        public byte TaskStatus
        {
            set
            {
                this.SetValue("@TaskStatus", value);
            }
        }
        public string Name
        {
            set
            {
                this.SetValue("@Name", value);
            }
        }
        public int Period
        {
            set
            {
                this.SetValue("@Period", value);
            }
        }
        public string Days
        {
            set
            {
                this.SetValue("@Days", value);
            }
        }
        public bool IsDeleted
        {
            set
            {
                this.SetValue("@IsDeleted", value);
            }
        }
        public DateTime StartDate
        {
            set
            {
                this.SetValue("@StartDate", value);
            }
        }
        public string Description
        {
            set
            {
                this.SetValue("@Description", value);
            }
        }
        public int TaskType
        {
            set
            {
                this.SetValue("@TaskType", value);
            }
        }
        public int TaskOptions
        {
            set
            {
                this.SetValue("@TaskOptions", value);
            }
        }
        public DateTime ModificationDate
        {
            set
            {
                this.SetValue("@ModificationDate", value);
            }
        }
        public bool Disabled
        {
            set
            {
                this.SetValue("@Disabled", value);
            }
        }
        public string Months
        {
            set
            {
                this.SetValue("@Months", value);
            }
        }
        public string MonthWeekNumbers
        {
            set
            {
                this.SetValue("@MonthWeekNumbers", value);
            }
        }
        public string MonthDays
        {
            set
            {
                this.SetValue("@MonthDays", value);
            }
        }
        public string TimeZoneID
        {
            set
            {
                this.SetValue("@TimeZoneID", value);
            }
        }
    }

    /// <summary>
    /// Registers fifteen parameters. Its Id is InputOutput, while the same parameter in
    /// vmr_UpdateReport and vmr_DeleteReport is Input only.
    /// </summary>
    public sealed class vmr_AddReport : PRBase
    {
        public vmr_AddReport()
            : base("reporter.vmr_AddReport")
        {
            // The InputOutput direction is what the Id getter relies on.
            AddParameter("@Id", ParameterDirection.InputOutput, "Id", DbType.Int32, 10, 0, 0);
            // rs_Folder exists only in this class. vmr_UpdateReport carries a separately named
            // FolderID parameter at the end of its list instead.
            AddParameter("@rs_Folder", ParameterDirection.Input, "rs_Folder", DbType.Int32, 10, 0, 0);
            // RootIDsXML, BusinessViewXML, Name and Description all pass -1 as their last number,
            // unlike the bounded strings in the Update classes above.
            AddParameter("@RootIDsXML", ParameterDirection.Input, "RootIDsXML", DbType.String, 0, 0, -1);
            AddParameter("@BusinessViewXML", ParameterDirection.Input, "BusinessViewXML", DbType.String, 0, 0, -1);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, -1);
            AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, -1);
            AddParameter("@Visio", ParameterDirection.Input, "Visio", DbType.Boolean, 0, 0, 0);
            AddParameter("@Interval", ParameterDirection.Input, "Interval", DbType.Int32, 10, 0, 0);
            AddParameter("@IntervalPeriod", ParameterDirection.Input, "IntervalPeriod", DbType.Int32, 10, 0, 0);
            AddParameter("@IsFlashReport", ParameterDirection.Input, "IsFlashReport", DbType.Boolean, 0, 0, 0);
            AddParameter("@IncludeVMs", ParameterDirection.Input, "IncludeVMs", DbType.Boolean, 0, 0, 0);
            AddParameter("@MultipathVisio", ParameterDirection.Input, "MultipathVisio", DbType.Boolean, 0, 0, 0);
            AddParameter("@RawDataAnalysis", ParameterDirection.Input, "RawDataAnalysis", DbType.Boolean, 0, 0, 0);
            AddParameter("@Multipath", ParameterDirection.Input, "Multipath", DbType.Boolean, 0, 0, 0);
            AddParameter("@SessionId", ParameterDirection.Input, "SessionId", DbType.Int32, 10, 0, 0);
        }

        public vmr_AddReport(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
            
        public vmr_AddReport(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Argument order follows this class's registration order. IsFlashReport therefore comes
        /// right after IntervalPeriod here, while in vmr_UpdateReport IncludeVMs takes that
        /// position.
        /// </summary>
        public vmr_AddReport(SqlConnection connection, int _id, int _rs_Folder, string _rootIDsXML, string _businessViewXML, string _name, string _description, bool _visio, int _interval, int _intervalPeriod, bool _isFlashReport, bool _includeVMs, bool _multipathVisio, bool _rawDataAnalysis, bool _multipath, int _sessionId): this(connection)
        {
             Id = _id;
             rs_Folder = _rs_Folder;
             RootIDsXML = _rootIDsXML;
             BusinessViewXML = _businessViewXML;
             Name = _name;
             Description = _description;
             Visio = _visio;
             Interval = _interval;
             IntervalPeriod = _intervalPeriod;
             IsFlashReport = _isFlashReport;
             IncludeVMs = _includeVMs;
             MultipathVisio = _multipathVisio;
             RawDataAnalysis = _rawDataAnalysis;
             Multipath = _multipath;
             SessionId = _sessionId;
        }
        /// <summary>
        /// Hard (int) unboxing of whatever GetValue returns; a null or a non-int value throws.
        /// </summary>
        public int Id
        {
            get
            {
                return (int)GetValue("@Id");
            }
            set
            {
                this.SetValue("@Id", value);
            }
        }
        public int rs_Folder
        {
            set
            {
                this.SetValue("@rs_Folder", value);
            }
        }
        public string RootIDsXML
        {
            set
            {
                this.SetValue("@RootIDsXML", value);
            }
        }
        public string BusinessViewXML
        {
            set
            {
                this.SetValue("@BusinessViewXML", value);
            }
        }
        public string Name
        {
            set
            {
                this.SetValue("@Name", value);
            }
        }
        public string Description
        {
            set
            {
                this.SetValue("@Description", value);
            }
        }
        public bool Visio
        {
            set
            {
                this.SetValue("@Visio", value);
            }
        }
        public int Interval
        {
            set
            {
                this.SetValue("@Interval", value);
            }
        }
        public int IntervalPeriod
        {
            set
            {
                this.SetValue("@IntervalPeriod", value);
            }
        }
        public bool IsFlashReport
        {
            set
            {
                this.SetValue("@IsFlashReport", value);
            }
        }
        public bool IncludeVMs
        {
            set
            {
                this.SetValue("@IncludeVMs", value);
            }
        }
        public bool MultipathVisio
        {
            set
            {
                this.SetValue("@MultipathVisio", value);
            }
        }
        public bool RawDataAnalysis
        {
            set
            {
                this.SetValue("@RawDataAnalysis", value);
            }
        }
        public bool Multipath
        {
            set
            {
                this.SetValue("@Multipath", value);
            }
        }
        public int SessionId
        {
            set
            {
                this.SetValue("@SessionId", value);
            }
        }
    }

    /// <summary>
    /// Takes only an Id and a DateTime; both properties are write-only.
    /// </summary>
    public sealed class vmr_DeleteReport : PRBase
    {
        public vmr_DeleteReport()
            : base("reporter.vmr_DeleteReport")
        {
            AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
            AddParameter("@Date", ParameterDirection.Input, "Date", DbType.DateTime, 0, 0, 0);
        }

        public vmr_DeleteReport(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
            
        public vmr_DeleteReport(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Sets Id and then Date. Either can also be set later through its property when the
        /// connection-only constructor is used.
        /// </summary>
        public vmr_DeleteReport(SqlConnection connection, int _id, DateTime _date): this(connection)
        {
             Id = _id;
             Date = _date;
        }
        public int Id
        {
            set
            {
                this.SetValue("@Id", value);
            }
        }
        public DateTime Date
        {
            set
            {
                this.SetValue("@Date", value);
            }
        }
    }

    /// <summary>
    /// Registers only inputs, a boolean switch and an int id. No member of this class reads
    /// anything back.
    /// </summary>
    public sealed class vmr_GetReports : PRBase
    {
        public vmr_GetReports()
            : base("reporter.vmr_GetReports")
        {
            AddParameter("@WithDeleted", ParameterDirection.Input, "WithDeleted", DbType.Boolean, 0, 0, 0);
            AddParameter("@ReportId", ParameterDirection.Input, "ReportId", DbType.Int32, 10, 0, 0);
        }

        public vmr_GetReports(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
            
        public vmr_GetReports(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Assigns the switch and the id through their setters; neither value is checked here.
        /// </summary>
        public vmr_GetReports(SqlConnection connection, bool _withDeleted, int _reportId): this(connection)
        {
             WithDeleted = _withDeleted;
             ReportId = _reportId;
        }
        public bool WithDeleted
        {
            set
            {
                this.SetValue("@WithDeleted", value);
            }
        }
        public int ReportId
        {
            set
            {
                this.SetValue("@ReportId", value);
            }
        }
    }

    /// <summary>
    /// Registers fifteen Input parameters. Id is Input only here, so unlike vmr_AddReport this
    /// class has no getter.
    /// </summary>
    public sealed class vmr_UpdateReport : PRBase
    {
        public vmr_UpdateReport()
            : base("reporter.vmr_UpdateReport")
        {
            // Same name as the InputOutput Id in vmr_AddReport but with Input direction, so no
            // value returns through it.
            AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
            AddParameter("@RootIDsXML", ParameterDirection.Input, "RootIDsXML", DbType.String, 0, 0, -1);
            AddParameter("@BusinessViewXML", ParameterDirection.Input, "BusinessViewXML", DbType.String, 0, 0, -1);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, -1);
            AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, -1);
            AddParameter("@Visio", ParameterDirection.Input, "Visio", DbType.Boolean, 0, 0, 0);
            AddParameter("@Interval", ParameterDirection.Input, "Interval", DbType.Int32, 10, 0, 0);
            AddParameter("@IntervalPeriod", ParameterDirection.Input, "IntervalPeriod", DbType.Int32, 10, 0, 0);
            AddParameter("@IncludeVMs", ParameterDirection.Input, "IncludeVMs", DbType.Boolean, 0, 0, 0);
            AddParameter("@MultipathVisio", ParameterDirection.Input, "MultipathVisio", DbType.Boolean, 0, 0, 0);
            AddParameter("@RawDataAnalysis", ParameterDirection.Input, "RawDataAnalysis", DbType.Boolean, 0, 0, 0);
            // IsFlashReport sits later in this list than in vmr_AddReport. The setters address
            // parameters by name, so within this class the differing position does not change
            // which value lands where.
            AddParameter("@IsFlashReport", ParameterDirection.Input, "IsFlashReport", DbType.Boolean, 0, 0, 0);
            AddParameter("@Multipath", ParameterDirection.Input, "Multipath", DbType.Boolean, 0, 0, 0);
            AddParameter("@SessionId", ParameterDirection.Input, "SessionId", DbType.Int32, 10, 0, 0);
            // FolderID is registered last and fills the role rs_Folder plays in vmr_AddReport.
            AddParameter("@FolderID", ParameterDirection.Input, "FolderID", DbType.Int32, 10, 0, 0);
        }

        public vmr_UpdateReport(SqlConnection connection): this()
        {
            SetConnection(connection);
        }
            
        public vmr_UpdateReport(SqlConnection connection, SqlTransaction transction): this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Argument positions differ from vmr_AddReport even where the names match. For example,
        /// the ninth argument here is IncludeVMs, while in the add constructor the tenth is
        /// IsFlashReport, so copying a call between the two classes without reordering the
        /// arguments silently swaps booleans.
        /// </summary>
        public vmr_UpdateReport(SqlConnection connection, int _id, string _rootIDsXML, string _businessViewXML, string _name, string _description, bool _visio, int _interval, int _intervalPeriod, bool _includeVMs, bool _multipathVisio, bool _rawDataAnalysis, bool _isFlashReport, bool _multipath, int _sessionId, int _folderID): this(connection)
        {
             Id = _id;
             RootIDsXML = _rootIDsXML;
             BusinessViewXML = _businessViewXML;
             Name = _name;
             Description = _description;
             Visio = _visio;
             Interval = _interval;
             IntervalPeriod = _intervalPeriod;
             IncludeVMs = _includeVMs;
             MultipathVisio = _multipathVisio;
             RawDataAnalysis = _rawDataAnalysis;
             IsFlashReport = _isFlashReport;
             Multipath = _multipath;
             SessionId = _sessionId;
             FolderID = _folderID;
        }
        /// <summary>
        /// Write-only. It supplies the Input Id and has no getter.
        /// </summary>
        public int Id
        {
            set
            {
                this.SetValue("@Id", value);
            }
        }
        public string RootIDsXML
        {
            set
            {
                this.SetValue("@RootIDsXML", value);
            }
        }
        public string BusinessViewXML
        {
            set
            {
                this.SetValue("@BusinessViewXML", value);
            }
        }
        public string Name
        {
            set
            {
                this.SetValue("@Name", value);
            }
        }
        public string Description
        {
            set
            {
                this.SetValue("@Description", value);
            }
        }
        public bool Visio
        {
            set
            {
                this.SetValue("@Visio", value);
            }
        }
        public int Interval
        {
            set
            {
                this.SetValue("@Interval", value);
            }
        }
        public int IntervalPeriod
        {
            set
            {
                this.SetValue("@IntervalPeriod", value);
            }
        }
        public bool IncludeVMs
        {
            set
            {
                this.SetValue("@IncludeVMs", value);
            }
        }
        public bool MultipathVisio
        {
            set
            {
                this.SetValue("@MultipathVisio", value);
            }
        }
        public bool RawDataAnalysis
        {
            set
            {
                this.SetValue("@RawDataAnalysis", value);
            }
        }
        public bool IsFlashReport
        {
            set
            {
                this.SetValue("@IsFlashReport", value);
            }
        }
        public bool Multipath
        {
            set
            {
                this.SetValue("@Multipath", value);
            }
        }
        public int SessionId
        {
            set
            {
                this.SetValue("@SessionId", value);
            }
        }
        /// <summary>
        /// Write-only, like every other property in this class. It forwards the value to the
        /// FolderID parameter registered last in the constructor.
        /// </summary>
        public int FolderID
        {
            set
            {
                this.SetValue("@FolderID", value);
            }
        }
    }
}
