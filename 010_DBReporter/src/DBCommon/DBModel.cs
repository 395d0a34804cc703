/*
 * Holds the serializable data records for task runs and their log entries, plus container classes
 * that describe the server a task connects to. TaskSession and TaskSessionLog store their values
 * in private fields. vCloudContainer, BackupContainer and HyperVContainer wrap a row object and
 * pass most property reads and writes straight through to it. Two containers built on the same row
 * instance therefore see each other's changes. EvteToContainer instead keeps its own values and
 * forwards its connection properties to a Credentials object. vCloudContainer works out its URL,
 * host and port from the single Server string on its row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using Utilities;

using DBReporter.DataObjects;
using DBReporter;

namespace DBCommon
{
    /// <summary>
    /// State for one run of a task: identity, type, timing, status, progress and the log lines
    /// written during the run.
    /// </summary>
    [Serializable]
    public class TaskSession
    {
        private bool isCloudConnectAvailaible;
        private int sessionID;
        private int taskID;
        private string task_name;
        private MelneRio.Enums.ReporterTaskType task_type;
        private DateTime startDate;
        private DateTime endDate;
        private SessionStatus status;
        private int progress;
        private bool m_Manually;
        /// <summary>
        /// Builds one line from the end date (formatted with invariant culture), a space, the task
        /// type name, and then name, status and progress separated by tabs. For example, progress
        /// 50 makes the line end in a tab followed by "50".
        /// </summary>
        public string InfoString
        {
            get
            { 
                return endDate.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + task_type.ToString() + "\t"
                        + task_name + "\t" + status.ToString() + "\t" + progress.ToString();
            }
        }

        /// <summary>
        /// Starts as an empty list, so a new session has a usable LogList. The setter can still
        /// replace it with null.
        /// </summary>
        private List<TaskSessionLog> log_list = new List<TaskSessionLog>();
        public TaskSession() { }
        /// <summary>
        /// Progress and Manually are not set here and keep their defaults of 0 and false. The log
        /// list starts empty.
        /// </summary>
        public TaskSession(int sessionID, int taskID, string task_name, MelneRio.Enums.ReporterTaskType tasl_type, DateTime startDate, DateTime endDate, SessionStatus status, bool isCloudConnectAvailaible = false)
        {
            this.sessionID = sessionID;
            this.taskID = taskID;
            this.task_name = task_name;
            this.status = status;
            this.startDate = startDate;
            this.endDate = endDate;
            task_type = tasl_type;
            this.isCloudConnectAvailaible = isCloudConnectAvailaible;
        }

        public bool IsCloudConnectAvailaible
        {
            get
            {
                return isCloudConnectAvailaible;
            }
            set
            {
                isCloudConnectAvailaible = value;
            }
        }

        public int SessionID
        {
            get { return sessionID; }
            set { sessionID = value; }
        }

        /// <summary>
        /// Alias of SessionID: both properties read and write the same sessionID field.
        /// </summary>
        public int ID
        {
            get { return sessionID; }
            set { sessionID = value; }
        }

        public int TaskID
        {
            get { return taskID; }
            set { taskID = value; }
        }

        public string TaskName
        {
            get { return task_name; }
            set { task_name = value; }
        }

        public MelneRio.Enums.ReporterTaskType TaskType
        {
            get { return task_type; }
            set { task_type = value; }
        }

        /// <summary>
        /// Maps the task type to display text. For ReportScheduling the text depends on whether
        /// Dashboard has a value. Any type not listed returns null, so callers must handle a null
        /// label.
        /// </summary>
        public string TaskTypeString
        {
            get
            {
                switch (task_type)
                {
                    case MelneRio.Enums.ReporterTaskType.EvteToEnumerating:
                        return "EvteTo data collection";
                    case MelneRio.Enums.ReporterTaskType.HyperVEnumerating:
                        return "Hyper-V data collection";
                    case MelneRio.Enums.ReporterTaskType.BackupEnumerating:
                        return "Backup data collection";
                    case MelneRio.Enums.ReporterTaskType.ReportScheduling:
                        return Dashboard.HasValue ? "Dashboard scheduling" : "Report scheduling";
                    case MelneRio.Enums.ReporterTaskType.BusinessView:
                        return "Business View";
                    case MelneRio.Enums.ReporterTaskType.StorageSpaceBackup:
                        return "Maintenance";
                    case MelneRio.Enums.ReporterTaskType.VCloudDirectorEnumerating:
                        return "vCloud Director data collection";
                    case MelneRio.Enums.ReporterTaskType.CapacityPlanningCalculation:
                        return "Capacity planning calculation";
                    case MelneRio.Enums.ReporterTaskType.ObjPropCollector:
                        return "Object properties data collection";
                    case MelneRio.Enums.ReporterTaskType.BusinessViewSCCatRefreshTask:
                        return "Business View categorization refresh";
                    default:
                        return null;
                }
            }
        }

        public int Progress
        {
            get { return progress; }
            set { progress = value; }
        }

        public SessionStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public string StatusString => status.ToString();

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        /// <summary>
        /// DateTime.ToLocalTime treats a value whose Kind is Unspecified as UTC, so the result
        /// depends on how startDate was created.
        /// </summary>
        public DateTime LocalStartDate => this.startDate.ToLocalTime();

        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public DateTime LocalEndDate => this.endDate.ToLocalTime();

        public List<TaskSessionLog> LogList
        {
            get { return log_list; }
            set { log_list = value; }
        }

        public bool Manually
        {
            get { return m_Manually; }
            set { m_Manually = value; }
        }

        public int? ParentSessionID { get; set; }
        /// <summary>
        /// Besides its own accessors, this is read only by TaskTypeString, where having any value
        /// switches the label to dashboard scheduling.
        /// </summary>
        public int? Dashboard { get; set; }
    }

    /// <summary>
    /// A single log entry attached to a TaskSession through its LogList.
    /// </summary>
    [Serializable]
    public class TaskSessionLog
    {
        private int id;
        private string details;
        private DateTime logDateTime;

        public TaskSessionLog() { }

        /// <summary>
        /// Sets the timestamp to DateTime.MinValue, so an entry made this way has no real time
        /// until LogDateTime is assigned.
        /// </summary>
        public TaskSessionLog(int id, string details)
        {
            this.id = id;
            this.details = details;
            this.logDateTime = DateTime.MinValue;
        }

        public DateTime LogDateTime
        {
            get { return logDateTime; }
            set { logDateTime = value; }
        }

        public string Details
        {
            get { return details; }
            set { details = value; }
        }

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
    }

    /// <summary>
    /// Abstract task base that adds e-mail message settings.
    /// </summary>
    public abstract class TaskWithEmailMessageSettings : Task
    { 
        /// <summary>
        /// Built from two empty strings, so MessageSettings is non-null on every new instance
        /// unless it is later set to null.
        /// </summary>
        protected EMailMessageSettings messageSettings = new EMailMessageSettings(string.Empty, string.Empty);
        public EMailMessageSettings MessageSettings
        {
            get { return messageSettings; }
            set { messageSettings = value; }
        }
        protected TaskWithEmailMessageSettings() : base() { }
    }

    /// <summary>
    /// Enumerating task for vCloud Director.
    /// </summary>
    public class vCloudTask : EnumeratingTask
    {
        public vCloudTask() : base()
        {
            // Runs after the base constructor, so this value replaces whatever taskType the base
            // set.
            taskType = MelneRio.Enums.ReporterTaskType.VCloudDirectorEnumerating;
        }
    }

    #region Container types

    /// <summary>
    /// Stores everything in mRow except the three RootObject properties. Url, Port and Host are all
    /// derived from mRow.Server.
    /// </summary>
    [Serializable]
    public class vCloudContainer : ITaskContainer
    {
        private const int DEFAULT_HTTPS_PORT = 443;
        private const int DEFAULT_HTTP_PORT = 80;
        
        private TaskContainerVCloudRow mRow;

        public vCloudContainer(TaskContainerVCloudRow row)
        {
            this.mRow = row;
        }
        /// <summary>
        /// Creates an empty row and stamps both dates with the current UTC time. The parameterised
        /// constructor keeps whatever the supplied row holds.
        /// </summary>
        public vCloudContainer()
        {
            this.mRow = new TaskContainerVCloudRow();
            CreatedDate = DateTime.UtcNow;
            this.ModificationDate = DateTime.UtcNow;
            IsDeleted = false;
            UseCustomCredentials = false;
       
        }

        public TaskContainerVCloudRow Row
        {
            get { return this.mRow; }
            set { this.mRow = value; }
        }

        public int ID
        {
            get { return this.mRow.ID; }
            set { this.mRow.ID = value; }
        }

        public int Port
        {
            get
            {
                var urlEls = Url.Split(':');
                if (urlEls.Length < 3)
                    return Url.Contains("https://") ? DEFAULT_HTTPS_PORT : DEFAULT_HTTP_PORT;
                
                // Takes the last segment up to the first '/', so "8443/api" yields 8443. int.Parse
                // throws if that text is not a number.
                return int.Parse((urlEls[urlEls.Length - 1]).Split('/')[0]);
            }
            set
            {
                // UriBuilder parses the current Url, and only its port is replaced.
                var newUrl = new UriBuilder(Url);
                newUrl.Port = value;
                // Writes the rebuilt URL string back into Server, so Server afterwards holds a
                // full URL rather than a bare host.
                Url = newUrl.ToString();
            }
        }

        public string Url
        {
            get
            {
                var url = this.mRow.Server;

                // The test is a case-insensitive prefix match on "http". Any Server starting with
                // those letters is returned unchanged as if it were already a URL.
                if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                    url = (new UriBuilder("https", mRow.Server)).Uri.ToString();

                return url;
            }
            // Stores the value as given, with no normalization. The getter adds the scheme on each
            // read.
            set { this.mRow.Server = value; }
        }

        public string Host
        {
            get
            {
                // Parsing with Uri throws UriFormatException if Url is not a valid absolute URI.
                Uri url = new Uri(Url);
                return url.Host;
            }
            // Overwrites the whole Server string. Any scheme or port stored there earlier is lost,
            // and Port then falls back to the scheme default.
            set { mRow.Server = value; }
        }

        public string User
        {
            get { return this.mRow.Login; }
            set { this.mRow.Login = value; }
        }

        public string Password
        {
            get { return this.mRow.Password; }
            set { this.mRow.Password = value; }
        }

        /// <summary>
        /// These three root-object values live only on the container object and are not written to
        /// mRow.
        /// </summary>
        public string RootObjectKey { get; set; }

        public string RootObjectMoRef { get; set; }

        public string RootObjectName { get; set; }

        public bool IsDeleted
        {
            get { return this.mRow.IsDeleted; }
            set { this.mRow.IsDeleted = value; }
        }

        public DateTime CreatedDate
        {
            get { return this.mRow.CreatedDate; }
            set { this.mRow.CreatedDate = value; }
        }

        public DateTime ModificationDate
        {
            get { return this.mRow.ModificationDate; }
            set { this.mRow.ModificationDate = value; }
        }

        public bool UseCustomCredentials
        {
            get { return mRow.UseCustomCredentials; }
            set { mRow.UseCustomCredentials = value; }
        }
    }

    /// <summary>
    /// Backup server container. Every property except ModificationDate is backed by mRow.
    /// </summary>
    [Serializable]
    public class BackupContainer : ITaskContainer, IRootTypeContainer
    {
        private TaskContainerBackupRow mRow;

        public BackupRootType RootType
        {
            // The row stores an int. Casting through byte keeps only the low 8 bits, so a stored
            // 257 reads back as enum value 1.
            get { return (BackupRootType)((byte)mRow.RootType); }
            set { mRow.RootType = (int)value; }
        }

        /// <summary>
        /// Returns the raw int from the row, without the byte truncation applied by RootType.
        /// </summary>
        public int RootTypeContainer => mRow.RootType;

        public BackupContainer(TaskContainerBackupRow row)
        {
            this.mRow = row;
        }

        /// <summary>
        /// Unlike vCloudContainer, no dates or flags are initialised here. They keep whatever the
        /// new row defaults to.
        /// </summary>
        public BackupContainer()
        {
            this.mRow = new TaskContainerBackupRow();
        }

        public int ID
        {
            get { return this.mRow.ID; }
            set { this.mRow.ID = value; }
        }

        public int Port
        {
            get { return this.mRow.Port; }
            set { this.mRow.Port = value; }
        }

        public string Host
        {
            get { return this.mRow.Server; }
            set { this.mRow.Server = value; }
        }

        public string User
        {
            get { return this.mRow.Login; }
            set { this.mRow.Login = value; }
        }

        public string Password
        {
            get { return this.mRow.Password; }
            set { this.mRow.Password = value; }
        }

        public string RootObjectKey
        {
            get { return this.mRow.RootObjectKey; }
            set { this.mRow.RootObjectKey = value; }
        }

        public string RootObjectMoRef
        {
            get { return this.mRow.RootObjectMoRef; }
            set { this.mRow.RootObjectMoRef = value; }
        }

        public string RootObjectName
        {
            get { return this.mRow.RootObjectName; }
            set { this.mRow.RootObjectName = value; }
        }

        public bool IsDeleted
        {
            get { return this.mRow.IsDeleted; }
            set { this.mRow.IsDeleted = value; }
        }

        public DateTime CreatedDate
        {
            get { return this.mRow.CreatedDate; }
            set { this.mRow.CreatedDate = value; }
        }

        /// <summary>
        /// Auto-property held on the container. Reads and writes do not touch mRow.
        /// </summary>
        public DateTime ModificationDate { get; set; }

        public bool UseCustomCredentials
        {
            get { return mRow.UseCustomCredentials; }
            set { mRow.UseCustomCredentials = value; }
        }
    }

    /// <summary>
    /// Hyper-V server container. The row is exposed through a public property, so assigning Row
    /// switches every property below to the new row.
    /// </summary>
    [Serializable]
    public class HyperVContainer : ITaskContainer, IRootTypeContainer
    {
        public TaskContainerHyperVRow Row { get; set; }
        
        public HyperVRootType RootType
        {
            // Same byte cast as BackupContainer.RootType: only the low 8 bits of the stored int
            // reach the enum.
            get { return (HyperVRootType)((byte)Row.RootType); }
            set { Row.RootType = (int)value; }
        }

        public string ApiVersion
        {
            get { return Row.ApiVersion; }
            set { Row.ApiVersion = value; }
        }

        public int RootTypeContainer => Row.RootType;

        public HyperVContainer(TaskContainerHyperVRow row)
        {
            this.Row = row;
        }

        public HyperVContainer()
        {
            this.Row = new TaskContainerHyperVRow();
        }

        public int ID
        {
            get { return this.Row.ID; }
            set { this.Row.ID = value; }
        }

        public int Port
        {
            get { return this.Row.Port; }
            set { this.Row.Port = value; }
        }

        public string Host
        {
            get { return this.Row.Server; }
            set { this.Row.Server = value; }
        }

        public string User
        {
            get { return this.Row.Login; }
            set { this.Row.Login = value; }
        }

        public string Password
        {
            get { return this.Row.Password; }
            set { this.Row.Password = value; }
        }

        public string RootObjectKey
        {
            get { return this.Row.RootObjectKey; }
            set { this.Row.RootObjectKey = value; }
        }

        public string RootObjectMoRef
        {
            get { return this.Row.RootObjectMoRef; }
            set { this.Row.RootObjectMoRef = value; }
        }

        public string RootObjectName
        {
            get { return this.Row.RootObjectName; }
            set { this.Row.RootObjectName = value; }
        }

        public bool IsDeleted
        {
            get { return this.Row.IsDeleted; }
            set { this.Row.IsDeleted = value; }
        }

        public DateTime CreatedDate
        {
            get { return this.Row.CreatedDate; }
            set { this.Row.CreatedDate = value; }
        }

        public DateTime ModificationDate
        {
            get { return this.Row.ModificationDate; }
            set { this.Row.ModificationDate = value; }
        }

        public bool UseCustomCredentials
        {
            get { return Row.UseCustomCredentials; }
            set { Row.UseCustomCredentials = value; }
        }
    }

    /// <summary>
    /// Pairs a task with a server name and a root type given as a plain int.
    /// </summary>
    public class TaskServer
    { 
        public TaskServer(int taskID, string taskName, string serverName, int rootType)
        {
            TaskID = taskID;
            TaskName = taskName;
            ServerName = serverName;
            RootType = rootType;
        }

        public string ServerName { get; set; }

        public int TaskID { get; set; }

        public string TaskName { get; set; }

        public int RootType { get; set; }
    }

    /// <summary>
    /// Container that keeps its own state. Host, Port, User and Password read and write HostCreds
    /// rather than a row.
    /// </summary>
    [Serializable]
    public class EvteToContainer : ITaskContainer
    {
        /// <summary>
        /// Default value of RootObjectKey, marking the whole server as the collection scope.
        /// </summary>
        public const string SERVER_ROOT_SCOPE = "root";

        public int ID { get; set; }

        public Credentials HostCreds { get; set; } = new Credentials();

        public Credentials ProxyCreds { get; set; } = new Credentials();

        public ProxyType ProxyType { get; set; }

        public bool ConnectedViaTargetServer { get; set; }

        /// <summary>
        /// New containers start at server scope, and GetObjectKey then builds the key from the
        /// host.
        /// </summary>
        public string RootObjectKey { get; set; } = SERVER_ROOT_SCOPE;

        public string RootObjectName { get; set; }

        public string RootObjectMoRef { get; set; }

        public bool UseCustomCredentials { get; set; }

        public List<DatastoresToIgnoreRow> DatastoresToIgnore { get; set; } = new List<DatastoresToIgnoreRow>();

        public DateTime CreatedDate { get; set; }

        public DateTime ModificationDate { get; set; }

        public bool IsDeleted { get; set; }

        public string ApiVersion { get; set; }

        public bool IsVirtualCenter { get; set; }

        /// <summary>
        /// Returns proper object key for some EvteToContainer
        /// </summary>
        public static string GetObjectKey(EvteToContainer viContainer)
        {
            // A null container yields an empty string rather than an exception.
            string tmpObjKey = "";
            if (viContainer == null)
                return tmpObjKey;

            // The scope test ignores case. At server scope the key is the host joined to itself
            // with an underscore, so host "vc1" gives "vc1_vc1". Otherwise RootObjectKey is
            // returned as stored. This branch dereferences HostCreds, so a null HostCreds throws
            // here.
            if (string.Equals(viContainer.RootObjectKey, EvteToContainer.SERVER_ROOT_SCOPE, StringComparison.InvariantCultureIgnoreCase))
                tmpObjKey = viContainer.HostCreds.Host + "_" + viContainer.HostCreds.Host;
            else
                tmpObjKey = viContainer.RootObjectKey;

            return tmpObjKey;
        }

        public string Host
        {
            // Getters are null-safe and fall back to an empty string, or -1 for Port, when
            // HostCreds is null. The setters dereference HostCreds directly and throw in that
            // case.
            get { return this.HostCreds?.Host ?? string.Empty; }
            set { this.HostCreds.Host = value; }
        }

        public int Port
        {
            get { return HostCreds?.Port ?? -1; }
            set { this.HostCreds.Port = value; }
        }

        public string User
        {
            get { return this.HostCreds?.User ?? string.Empty; }
            set { this.HostCreds.User = value; }
        }

        public string Password
        {
            get { return this.HostCreds?.Password ?? string.Empty; }

            set { this.HostCreds.Password = value; }
        }

        public List<string> GetDatastoresToIgnoreNames()
        {
            // Returns lower-cased names using invariant culture, ready for case-insensitive
            // matching. A row with a null Name throws.
            return DatastoresToIgnore.ConvertAll(row => row.Name.ToLowerInvariant());
        }

        /// <summary>
        /// Stores the given Credentials reference itself. Later writes through Host, Port, User or
        /// Password change the caller's object. All other properties keep their defaults, including
        /// RootObjectKey at server scope.
        /// </summary>
        public static EvteToContainer FromCredentials(Credentials creds)
        {
            EvteToContainer evteToContainer = new EvteToContainer();
            evteToContainer.HostCreds = creds;
            return evteToContainer;
        }

        public string VcdName { get; set; }

        public string VcHref { get; set; }

        public bool IsVCloud;
        public string InstanceUuid { get; set; }
    }


    #endregion
}
