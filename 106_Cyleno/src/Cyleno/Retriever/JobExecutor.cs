/*
 * Runs one retriever job for the task and session named on the command line. The constructor takes
 * the task id, session id, mode, progress flag, web API port, secret key and license from
 * RetrieverConfiguration. WorkTask then initializes the database provider, loads the task and
 * resets exclusion state. It builds the shared session, progress, log helper and database objects
 * and dispatches on the mode to JobAggregate, JobEvteTo, JobHyperV, JobVCloud or JobBackup.
 * Whatever the outcome, task progress is pushed to 100 and the container number advanced, and
 * exceptions are logged and rethrown.
 */
using DBCommon;
using DBCommon.Enums;
using DBCommon.TaskThreads;
using DBPrivate;
using DBReporter.DBClasses;
using Microsoft.Data.SqlClient;
using System.Net;
using System.Text;
using Utilities;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Retriever.HyperV;
using Cyleno.Retriever.HyperV.WMI.Inventory;
using Cyleno.Retriever.TaskThreads.EnumeratingThread;
using Cyleno.Retriever.Utils;
using Cyleno.Retriever.vCloud;
using Cyleno.Retriever.vCloud.Config;
using Cyleno.Retriever.vCloud.Infos;
using Cyleno.Retriever.WMI;
using Cyleno.StructuredLogging;
using Cyleno.Visoap;
using MelneRio.Enums;
using MelneRio.NetSec;
using SelvoVio;
using static Cyleno.Retriever.JobExecutor;
using Cyleno.Reporter.Shared;
using Cyleno.Retriever.TaskThreads.EnumeratingThread.EvteTo;
using Serilog;
using MelneRio.Patterns;
using Cyleno.Retriever.TaskThreads.EnumeratingThread.EvteTo.MetricsRetrievers;

namespace Cyleno.Retriever;

public class JobExecutor
{
    private readonly RetrieverConfiguration.ModeEnum _mode;
    private readonly int _sessionId;
    private readonly int _taskId;
    private readonly bool _updateTaskProgress;
    private readonly int? _webApiPort;
    private readonly string _secretKey;
    private readonly LicenseType _license;

    /// <summary>
    /// Set by WorkTask from the database and read by LogMessage, so logging only works once the
    /// task has been found.
    /// </summary>
    private DBCommon.Task _task;
    
    private static ILogger Log => StructuredLogging.LogProvider.GetLogger();

    /// <summary>
    /// TaskId, SessionId and Mode are required and throw ArgumentException naming the missing
    /// property; a missing license falls back to the default LicenseType value.
    /// </summary>
    public JobExecutor(RetrieverConfiguration config)
    {
        if (config.TaskId == null) { throw new ArgumentException(nameof(config.TaskId)); }
        _taskId = config.TaskId.Value;
        if (config.SessionId == null) { throw new ArgumentException(nameof(config.SessionId)); }
        _sessionId = config.SessionId.Value;
        if (config.Mode == null) { throw new ArgumentException(nameof(config.Mode)); }
        _mode = config.Mode.Value;
        _updateTaskProgress = config.UpdateTaskProgress;
        _webApiPort = config.WebApiPort;
        _secretKey = config.SecretKey;
        _license = config.License ?? default(LicenseType);
    }

    public void RunJob()
    {
        using var jobExcOp = Log.Operation("Run", $"TaskId:{_taskId} SessionId:{_sessionId}");
        WorkTask();
    }

    private void WorkTask()
    {
        // Database access is configured first with the connection string, command timeout, SQL
        // retry count and delay, and the Encryption methods passed as delegates.
        DBProvider.Initialize_(SchedulingSettings.ConnectionString,
            ReporterRegistrySettings.SQLCommandTimeout, ReporterSettings.MaxSqlRetryOnFailureCount,
            ReporterSettings.MaxSqlRetryOnFailureDelay.ToTimeSpan(),
            Encryption.EncryptData, Encryption.DecryptData);

        // All tasks are read and filtered in memory; an unknown id throws
        // InvalidOperationException before any session or progress object is created.
        _task = ServiceShared.DBService.GetAllTasks().FirstOrDefault(t => t.ID == _taskId);
        if (_task == null)
        {
            throw new InvalidOperationException($"Task Id:{_taskId} not found in DB");
        }

        // Exclusion state is reloaded or reset at the start of each job; JobHyperV later reads
        // both ExcludedNodes.Nodes and ExcludedVMs.Contains.
        DBReporter.DBClasses.ExcludedVMs.Initialize();
        ExcludedNodes.Reset();

        var session = new TaskSession
        {
            ParentSessionID = -1,
            TaskID = _task.ID,
            ID = _sessionId,
            TaskType = _task.TaskType
        };

        // The cancellation callback always returns false, so progress never reports cancellation
        // from this side.
        var progress = new ETProgress(() => false, session, _task, _updateTaskProgress);
        var logHelper = new LogHelper(m => LogMessage(m, Severity.Info), LogMessage, _task);
        var database = new ETDatabase(progress, logHelper, session, ProductType.Enterprise);

        try
        {
            // Every mode other than Aggregate needs an EnumeratingTask and uses only its first
            // container, which must be of that mode's container type. For example, a HyperV task
            // whose first container is an EvteToContainer throws InvalidOperationException.
            switch (_mode)
            {
                case RetrieverConfiguration.ModeEnum.Aggregate:
                    var jobAggregate = new JobAggregate(progress, _task, database, session);
                    jobAggregate.Run();
                    break;
                case RetrieverConfiguration.ModeEnum.EvteTo:
                    var taskEvteTo = _task as EnumeratingTask ?? throw new InvalidCastException("Task is no EnumeratingTask");
                    var contEvteTo = taskEvteTo.Containers.FirstOrDefault() as EvteToContainer ?? throw new InvalidOperationException("Container EvteToContainer not found");
                    progress.CurrentContainer = contEvteTo;
                    var jobEvteTo = new JobEvteTo(progress, taskEvteTo, database, session, contEvteTo, logHelper, _license);
                    jobEvteTo.Run();
                    break;
                case RetrieverConfiguration.ModeEnum.HyperV:
                    var taskHyperV = _task as EnumeratingTask ?? throw new InvalidCastException("Task is no EnumeratingTask");
                    var contHyperV = taskHyperV.Containers.FirstOrDefault() as HyperVContainer ?? throw new InvalidOperationException("Container HyperVContainer not found");
                    progress.CurrentContainer = contHyperV;
                    var jobHyperV = new JobHyperV(progress, taskHyperV, database, session, contHyperV);
                    jobHyperV.Run();
                    break;
                case RetrieverConfiguration.ModeEnum.VCloud:
                    var taskVCloud = _task as EnumeratingTask ?? throw new InvalidCastException("Task is no EnumeratingTask");
                    var contVCloud = taskVCloud.Containers.FirstOrDefault() as vCloudContainer ?? throw new InvalidOperationException("Container vCloudContainer not found");
                    progress.CurrentContainer = contVCloud;
                    var jobVCloud = new JobVCloud(progress, taskVCloud, database, session, contVCloud, logHelper);
                    jobVCloud.Run();
                    break;
                case RetrieverConfiguration.ModeEnum.Backup:
                    var taskBackup = _task as EnumeratingTask ?? throw new InvalidCastException("Task is no EnumeratingTask");
                    var contBackup = taskBackup.Containers.FirstOrDefault() as BackupContainer ?? throw new InvalidOperationException("Container BackupContainer not found");
                    progress.CurrentContainer = contBackup;
                    // Backup reports through a gRPC client instead of ETDatabase, so this mode
                    // needs the web API port and secret key.
                    var jobBackup = new JobBackup(progress, contBackup, CreateGrpcReportServiceClient(_webApiPort, _secretKey));
                    jobBackup.Run();
                    break;
                default:
                    throw new ArgumentException($"Unknown ModeEnum: {_mode}");
            }

            // Progress reaches 100 whenever the job returns, including jobs that logged an error,
            // marked the session Failed and swallowed it.
            progress.IncrementTaskProgress("Data collection completed", 100);
            progress.CurrentContainerNumber++;
        }
        catch (Exception ex)
        {
            Log.Error(ex.ToString());
            // Failure also completes progress and advances the container number before rethrowing,
            // so Program logs the error and exits with 1.
            progress.IncrementTaskProgress("Data collection failed", 100);
            progress.CurrentContainerNumber++;
            throw;
        }

        // Writes back the status already held by progress, whether it was left unchanged or set to
        // Failed by a job.
        progress.SetSessionStatus(progress.SessionStatus);
    }
    
    /// <summary>
    /// Sends a message both to the reporter task log and to the database log for this session.
    /// </summary>
    private void LogMessage(string msg, Severity severity)
    {
        ReporterLog.LogTaskMessage(_task, msg);
        ServiceShared.DBService.AddLog(_task.TaskType, _sessionId, severity, msg);
    }

    /// <summary>
    /// Joins the messages of an exception and its inner exceptions one per line, outermost first,
    /// and returns an empty string for null. For an exception "A" wrapping "B", the inner call
    /// returns "B" plus a newline; that is trimmed and appended, giving "A", newline, "B", newline.
    /// </summary>
    public static string GetInnerMessages(Exception exc)
    {
        var sw = new StringBuilder();

        if (exc != null)
        {
            sw.AppendLine(exc.Message);
            var innerMessages = GetInnerMessages(exc.InnerException);
            if (!string.IsNullOrEmpty(innerMessages))
            {
                sw.AppendLine(innerMessages.TrimEnd('\r', '\n'));
            }
        }

        return sw.ToString();
    }

    /// <summary>
    /// Builds an HTTPS address on this machine from the configured local machine name, or the DNS
    /// host name when that is empty, and the given port; the secret key becomes the refresh token.
    /// A null port, an empty key or a missing communication certificate throws.
    /// </summary>
    private static GrpcReportServiceClient CreateGrpcReportServiceClient(int? webApiPort, string secretKey)
    {
        if (webApiPort == null) { throw new ArgumentException(nameof(webApiPort)); }
        if (string.IsNullOrEmpty(secretKey)) { throw new ArgumentException(nameof(secretKey)); }

        var webApiAddress = new UriBuilder("https",
            ReporterSettings.LocalMachineName.EmptyToNull() ?? Dns.GetHostEntry(string.Empty).HostName,
            webApiPort.Value).Uri;
        var grpcClientCert = GrpcCertProvider.TryLoadCert(ReporterSettings.CommunicationCertificate)
            ?? throw new InvalidOperationException("Failed to obtain gRPC client certificate");
        var grpcConfig = new GrpcConfig
        {
            WebApiAddress = webApiAddress,
            GrpcClientCert = grpcClientCert
        };
        var grpcTokensHolder = new GrpcTokensHolder
        {
            RefreshToken = secretKey
        };
        return new GrpcReportServiceClient(grpcConfig, grpcTokensHolder);
    }
}
