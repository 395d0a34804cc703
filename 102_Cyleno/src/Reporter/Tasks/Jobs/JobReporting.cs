/*
 * Runs one scheduled reporting task from start to finish. It checks licences, reads the task's
 * configuration from the database and confirms that the infrastructure and object types the report
 * needs are still known. It then waits for a slot in the shared report-generation queue and
 * produces one result per filtered definition resource. Deliverable results are emailed, copied to
 * the output folder and passed to an optional custom command. Progress is split into bands: 0–70
 * for generation, 70–80 for mail, 80–85 for the copy and 85–100 for the command. The Result
 * property is the state shared with the RDL path, which reads it after its child process exits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog;
using SelvoVio;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Configurations;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Infos.Schedules;
using Cyleno.Reporter.Shared.Infos.WebView;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.Shared.Interfaces.Cache;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Tasks.Jobs.JobObjectProcess;
using Cyleno.Reporter.Tasks.Jobs.Reporting;
using Cyleno.Reporter.Tasks.Properties;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Scheduler.Exceptions;
using Cyleno.Reporter.Settings;
using Cyleno.StructuredLogging;
using MelneRio.Enums;

namespace Cyleno.Reporter.Tasks.Jobs
{
    /// <summary>
    /// Reporting job implementation.
    /// </summary>
    public class JobReporting : IScheduleTaskInstance
    {
        private readonly IAccessTokenProvider _tokenProvider;
        private readonly ILicenseInformationService _licenseService;
        private readonly IMelneRioReportService _melneRioReportService;
        private readonly IConfigurationStore _configurationStore;
        private readonly IMonitorLicenseAccessor _monitorLicenseAccessor;
        private readonly IInfrastructureServiceCache _infrastructureServiceCache;
        private readonly IAuditService _auditService;
        private readonly Reporting.IReportGeneratorWorkQueue _reportGeneratorWorkQueue;
        private readonly IFileSystemAccessService _fileSystemAccessService;
        private readonly IMonitorShellAccessor _shellAccessor;
        /// <summary>
        /// Volatile, so a value stored through Result is seen by the read in GenerateRdlReport once
        /// the external reporting process has exited.
        /// </summary>
        private volatile ICollection<ReportResultDataDto> _result;
        /// <summary>
        /// Placeholder in the configured email subject; SendMail replaces it with the comma-joined
        /// names of the reports in each message.
        /// </summary>
        private const string MailReportNameProp = "%ReportName%";

        /// <summary>
        /// The constructor wires the session to notifications and blocks on each Notify call with
        /// Wait(). dontCheckLicense skips only the per-session reporting licence check in Execute;
        /// the general licence check always runs.
        /// </summary>
        public JobReporting(IScheduleTaskSession session, IEmailService emailService,
            ILicenseInformationService licenseService, IAccessTokenProvider tokenProvider,
            IMelneRioReportService melneRioReportService, INotificationService notificationService,
            IConfigurationStore configurationStore, IMonitorLicenseAccessor monitorLicenseAccessor,
            IInfrastructureServiceCache infrastructureServiceCache, IAuditService auditService,
            Reporting.IReportGeneratorWorkQueue reportGeneratorWorkQueue, IFileSystemAccessService fileSystemAccessService,
            ILogger log, IMonitorShellAccessor shellAccessor, bool dontCheckLicense = false)
        {
            _licenseService = licenseService;
            _melneRioReportService = melneRioReportService;
            _configurationStore = configurationStore;
            _tokenProvider = tokenProvider;
            _monitorLicenseAccessor = monitorLicenseAccessor;
            _infrastructureServiceCache = infrastructureServiceCache;
            _auditService = auditService;
            _reportGeneratorWorkQueue = reportGeneratorWorkQueue;
            _fileSystemAccessService = fileSystemAccessService;
            _shellAccessor = shellAccessor;

            // Only the session is null-checked, because the constructor uses it straight away. The
            // other dependencies are stored as given.
            Session = session ?? throw new ArgumentNullException(nameof(session));
            // The task timeout comes from settings and is applied to the session before any work
            // starts.
            session.SetTaskTimeout((TimeSpan)ReporterSettings.JobReportTimeoutMinutes);

            EmailService = emailService;

            DontCheckLicense = dontCheckLicense;
            Log = log;

            // Each status change and each new session log line pushes an Updated notification for
            // this session id. The raising thread waits until the notification completes.
            session.OnStatusChanged += _ =>
                notificationService.Notify(NotificationTopic.Task, NotificationEventType.Updated,
                    session.SessionId).Wait();
            session.OnAddSessionLog += _ =>
                notificationService.Notify(NotificationTopic.TaskLog, NotificationEventType.Updated,
                    session.SessionId).Wait();

            // Announces the new task once at construction, before Execute runs.
            notificationService.Notify(NotificationTopic.Task, NotificationEventType.Added,
                session.SessionId).Wait();
        }

        private ILogger Log { get; }

        private IScheduleTaskSession Session { get; }

        private int TaskId => Session.TaskId;

        private IEmailService EmailService { get; }

        private bool DontCheckLicense { get; }

        public ICollection<ReportResultDataDto> Result
        {
            get => _result;
            set => _result = value;
        }

        /// <summary>
        /// Key formed from the task id; for example, task 42 gives "JobReporting_42".
        /// </summary>
        private string NotificationKey => $"JobReporting_{Session.TaskId}";

        /// <summary>
        /// Execution rollback (does nothing here).
        /// </summary>
        /// <param name="progress">Rollback progress notification callback.</param>
        /// <param name="rollbackReason">Rollback reason.</param>
        /// <param name="cancelToken">Cancellation token.</param>
        /// <returns>Asynchronous execution task.</returns>
        public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason,
            CancellationToken cancelToken)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Task execution.
        /// </summary>
        /// <param name="progress">Execution progress notification callback.</param>
        /// <param name="cancelToken">Cancellation token.</param>
        /// <returns>Asynchronous execution task.</returns>
        public async Task Execute(IProgress<int> progress,
            CancellationToken cancelToken)
        {
            // The reporting-specific licence check runs first unless it was disabled in the
            // constructor. The general licence check runs in every case.
            if (!DontCheckLicense)
                await ReportingLicenseChecker.CheckLicenseAndThrow(Session, _monitorLicenseAccessor);
            await _licenseService.CheckLicenseAsyncAndThrow(cancelToken);
            // The low-priority context lives until Execute returns and is disposed asynchronously,
            // including when an exception is thrown.
            await using var context = new ReporterDbContext(DbPriority.Low);

            // Users are loaded into the context before the task query; the task itself is read
            // without tracking, so its owner comes with it (a query without tracking is not joined to the
            // tracked users).
            await context.CommonUsers.LoadAsync(cancelToken);
            var taskConfig = await context.TasksReporting.AsNoTracking()
                .Include(t => t.Task)
                .Include(t => t.User)
                .Include(t => t.Report)
                .ThenInclude(r => r.RsReportDefinition)
                .ThenInclude(r => r.DefinitionResources)
                .SingleOrDefaultAsync(d => d.TaskId == TaskId && !d.Task.Deleted, cancelToken);
            if (taskConfig == null)
                throw new InvalidOperationException($"Cannot find schedule with ID \"{TaskId}\"");
            // A report counts as removed when its Deleted value is non-null, so such a task fails
            // the same way as one with no report.
            if (taskConfig.Report == null || taskConfig.Report.Deleted != null)
                throw new InvalidOperationException(
                    $"Schedule with ID \"{TaskId}\" does not have any reports specified in the settings");
            if (taskConfig.ReportSettings == null)
                throw new InvalidOperationException(
                    $"Schedule with ID \"{TaskId}\" does not have any report settings specified in the schedule settings");

            // A task with no owner runs as the default admin. That user's id, SID, name and role
            // type then feed token creation, report building and the output-folder save.
            taskConfig.User ??= ReporterDbContext.DefaultAdmin;
            await Session.AddSessionLogInfoAsync($"Initiating \"{taskConfig.Report.DisplayName}\" report scheduling task for user \"{taskConfig.User.DisplayName}\"");

            var infrastructureTypes = await _infrastructureServiceCache.GetInfrastructureTypesAsync(cancelToken);
            // NotDefined means the report needs no particular infrastructure. Any other value must
            // appear in the cached list of available infrastructure types, or the task fails.
            if (taskConfig.Report.RsReportDefinition.Infrastructure !=
                InfrastructureType.NotDefined &&
                infrastructureTypes.All(
                    i => taskConfig.Report.RsReportDefinition.Infrastructure != i)
               )
                throw new TaskFailedException(
                    "Infrastructure required to use this report is no longer available");

            var objectTypes = await _infrastructureServiceCache.GetObjectTypesAsync(cancelToken);
            // The object type is looked up by the definition's id. When none is found (null), the
            // availability check is skipped.
            var objectType = await context.ExtensionItems.AsNoTracking()
                .Where(e => e.Id == taskConfig.Report.RsReportDefinition.Id)
                .Select(e => e.ObjectType).SingleOrDefaultAsync(cancelToken);
            if (objectType != null && objectTypes.All(t => t != objectType))
                throw new TaskFailedException(
                    "Infrastructure objects required to use this report are no longer available");

            // Generation reports its progress into the 0–70 band of the overall progress.
            var reports = await Generate(taskConfig, new ProgressPartInt(progress, 0, 70), cancelToken);
            // OkWithWarnings counts as deliverable but also as not fully successful, so a report
            // with warnings alone sets the warning state.
            bool haveFailedReports = reports.Any(r => r.ResultType != ReportResultType.Ok);
            var reportsData = reports.Where(r => r.ResultType is ReportResultType.Ok or ReportResultType.OkWithWarnings).ToList();
            // With no deliverable reports, nothing is mailed, copied or run. If Generate returned
            // an empty list, for example because no definition resources survived filtering,
            // haveFailedReports is false and the task ends in the warning state rather than
            // failed.
            if (reportsData.Count != 0)
            {
                // Mail is sent before the copy. SendMail rethrows its errors, so a mail failure
                // ends Execute before the copy and the command run. Copy and command errors are
                // only logged.
                await SendMail(taskConfig, reportsData, new ProgressPartInt(progress, 70, 80), cancelToken);
                if (string.IsNullOrWhiteSpace(taskConfig.ReportSettings.OutputFolder))
                {
                    Log.Info("No output folder");
                    // The custom command is given the output folder as its working directory and
                    // report folder, so without a folder it is skipped.
                    if (!string.IsNullOrWhiteSpace(taskConfig.ReportSettings.Command))
                        Log.Info("Custom command cannot be executed without output folder");
                }
                else
                {
                    await CopyToOutputFolder(taskConfig, reportsData, new ProgressPartInt(progress, 80, 85), cancelToken);

                    if (string.IsNullOrWhiteSpace(taskConfig.ReportSettings.Command))
                        Log.Info("No custom command to run");
                    else
                        await RunScript(taskConfig, reportsData, new ProgressPartInt(progress, 85, 100), cancelToken);
                }

                // Some reports were delivered but at least one was not fully Ok, so the task
                // finishes with a warning.
                if (haveFailedReports)
                    await Session.SetWarnStateAsync();
            }
            else
                await (haveFailedReports ? Session.SetFailStateAsync() : Session.SetWarnStateAsync());
        }

        private async Task<ICollection<ReportResultDataDto>> Generate(TaskContainerReporting taskConfig,
            IProgress<int> progress, CancellationToken cancelToken)
        {
            using var _ = Log.Operation();
            // The queue ticket is disposed when Generate leaves, whether it returns or throws.
            using var ticket = _reportGeneratorWorkQueue.MakeTicket();

            // The first attempt uses a zero timeout. If a slot is free, nothing about queueing is
            // logged.
            if (!await ticket.TryTakeAsync(TimeSpan.Zero, cancelToken).ConfigureAwait(false))
            {
                var posInQueue = _reportGeneratorWorkQueue.GetTicketPos(ticket);
                Log.Info( $"Report \"{taskConfig.Report.DisplayName}\" Waiting in a queue for {ticket.ElapsedInQueue:g} Position in queue: {posInQueue}");
                await Session.AddSessionLogInfoAsync($"Waiting... Position in queue: {posInQueue}");

                // Waits in 10-minute steps, logging the queue position after each step, until a
                // slot is taken or the cancellation token fires.
                while (!await ticket.TryTakeAsync(TimeSpan.FromMinutes(10), cancelToken).ConfigureAwait(false))
                {
                    posInQueue = _reportGeneratorWorkQueue.GetTicketPos(ticket);
                    Log.Info($"Report \"{taskConfig.Report.DisplayName}\" Waiting in a queue for {ticket.ElapsedInQueue:g} Position in queue: {posInQueue}");
                    await Session.AddSessionLogInfoAsync($"Waiting... Position in queue: {posInQueue}");
                }
            }

            try
            {
                // The report's definition resources are filtered before generation. Each resource
                // that remains produces one result.
                var modifiedDefinitionResources = await DefinitionResourceFilter.Filter(taskConfig.Report.Id, taskConfig.Report.RsReportDefinition.Uid, taskConfig.Report.DisplayName,
                    taskConfig.Report.RsReportDefinition.DefinitionResources, Session, cancelToken);

                // An empty filtered set is logged as an error and returns no results, which
                // Execute turns into the warning state.
                if (modifiedDefinitionResources.Count == 0)
                {
                    await Session.AddSessionLogErrorAsync(
                        "Failed to generate one or more reports. No reports are available to generate.");
                    return new List<ReportResultDataDto>();
                }

                await Session.AddSessionLogInfoAsync($"Generating the report...");
                var result = new List<ReportResultDataDto>(1);

                // Every generator works from taskConfig and the user; the resource only selects
                // which generator runs.
                foreach (var definitionResource in modifiedDefinitionResources)
                {
                    switch (definitionResource.DefinitionType)
                    {
                        case DefinitionType.Offline:
                        {
                            var report = await GenerateVmrReport(taskConfig, cancelToken);

                            result.Add(report);
                            break;
                        }
                        case DefinitionType.Rdl:
                        {
                            var report = await GenerateRdlReport(taskConfig, cancelToken);

                            result.Add(report);
                            break;
                        }
                        case DefinitionType.Web:
                        {
                            var report = await GenerateWebReport(taskConfig, cancelToken);

                            result.Add(report);
                            break;
                        }
                        // An unknown definition type throws. The results already built for earlier
                        // resources are discarded.
                        default:
                            throw new ArgumentOutOfRangeException(nameof(definitionResource.DefinitionType),
                                definitionResource.DefinitionType,
                                "Unknown definition type.");
                    }
                }

                return result;
            }
            finally
            {
                // Progress is set to 100 even when generation throws.
                progress?.Report(100);
            }
        }

        private async Task<ReportResultDataDto> GenerateVmrReport(TaskContainerReporting taskConfig,
            CancellationToken cancelToken)
        {
            Log.Info("Offline report {0} starting generation.", taskConfig.Report.DisplayName);

            var rsFolderId = taskConfig.Report.RsFolderId;

            // Offline reports require a folder id, and a null one fails before the build call is
            // made.
            if (rsFolderId == null)
                throw new InvalidOperationException("Offline report has invalid folder id");

            return await _melneRioReportService.BuildScheduledOfflineReport(
                taskConfig.Report.Id, taskConfig.User.Id, Session.SessionId, cancelToken);
        }

        private async Task<ReportResultDataDto> GenerateRdlReport(TaskContainerReporting taskConfig,
            CancellationToken cancelToken)
        {
            Log.Info("RDL report {0} starting generation.", taskConfig.Report.DisplayName);

            // A restricted Web API token pair is issued for the task's user. Its refresh token is
            // handed to the child process as the secret key.
            var token = await _tokenProvider.CreateTokenPair(new TokenRequestData
            {
                Login = taskConfig.User.DisplayName,
                ReporterUserId = taskConfig.User.Id,
                Sid = taskConfig.User.Sid,
                Role = AccessTokenRole.Reporter,
                Flags = AccessTokenFlags.Restricted | AccessTokenFlags.WebApi,
                TokenPurpose = "ReportingJob"
            }, cancelToken);

            var cfg = new ReportingConfiguration
            {
                SessionId = Session.SessionId,
                SessionStartTime = Session.StartTime,
                ExportFormat = taskConfig.ReportSettings.SsrsReportFormat,
                ReportId = taskConfig.Report.Id,
                UserSid = taskConfig.User?.Sid,
                DontCheckLicense = DontCheckLicense,
            };
            // The full reporting configuration is serialized to JSON and kept in the configuration
            // store. Only the store key travels on the child's command line.
            var serializedConfig = JsonConvert.SerializeObject(cfg);
            var configurationStoreKey = _configurationStore.AddConfiguration(serializedConfig);

            var init = new InitialConfig
            {
                ExecutionType = ExecutionType.Reporting,
                LogName = Path.Combine(SharedConstants.TasksLogDirectory,
                    LogConfiguration.EscapeFileName(Session.TaskName)),
                WebApiPort = ReporterSettings.WebApiHttpsPort,
                SecretKey = token.JwtRefreshToken,
                ConfigurationStoreKey = configurationStoreKey,
            };

            var reportingJob = JobProcess.RunJob(init.GetProgramPath(ReporterSettings.ReportingPath),
                init.GetArgumentString(), Log, true);
            try
            {
                // Waiting can be cancelled through the token. The process handle is disposed in
                // the finally block either way.
                await reportingJob.WaitForExit(cancelToken);

                // By the time the child exits, Result must have been set on this instance. Only
                // its first element is returned as this report's result.
                if (Result == null)
                    throw new InvalidOperationException("Report generation result not saved in Job instance");

                Log.Info("Report {0} generation complete.", taskConfig.Report.DisplayName);

                return Result.First();
            }
            finally
            {
                (reportingJob as IDisposable)?.Dispose();
            }
        }

        private async Task<ReportResultDataDto> GenerateWebReport(TaskContainerReporting taskConfig,
            CancellationToken cancelToken)
        {
            Log.Info("Web view report {0} starting generation.", taskConfig.Report.DisplayName);

            // The scheduled SSRS export format is converted to the matching web-view export format
            // before the report is built.
            return await _melneRioReportService.BuildScheduleWebViewReport(
                taskConfig.Report.Id, taskConfig.User.Id, Session.SessionId,
                WebViewExportFormatsConverter.ConvertSsrsFormat(taskConfig.ReportSettings.SsrsReportFormat), cancelToken);
        }

        private async Task CopyToOutputFolder(TaskContainerReporting taskConfig, ICollection<ReportResultDataDto> reports,
            IProgress<int> progress, CancellationToken cancelToken)
        {
            using var _ = Log.Operation();

            try
            {
                // The user's role type is passed along with the report settings. A false return
                // and a thrown exception lead to the same error log line.
                if (!await _fileSystemAccessService.TrySaveReportsToDirectory(taskConfig.ReportSettings,
                        taskConfig.User.RoleType, reports, cancelToken))
                {
                    await Session.AddSessionLogErrorAsync(Resources.ReportJobCopyFileToOutputError);
                }
            }
            catch (Exception ex)
            {
                // Exceptions of every kind, including cancellation, are logged here and never
                // leave this method, so Execute carries on to the custom command.
                Log.Error(ex);
                await Session.AddSessionLogErrorAsync(Resources.ReportJobCopyFileToOutputError);
            }
            finally
            {
                progress?.Report(100);
            }
        }

        /// <summary>
        /// Sends reports as files
        /// </summary>
        private async Task SendMail(TaskContainerReporting taskConfig,
            ICollection<ReportResultDataDto> reports,
            IProgress<int> progress, CancellationToken cancelToken)
        {
            using var _ = Log.Operation();

            try
            {
                // Sets the batch size. With multiple reports per mail enabled, the size is the
                // configured maximum but never below 2, so a null or 1 gives 2 and 5 gives 5;
                // otherwise each mail carries one report.
                int maxrep = taskConfig.EmailSettings.SendMultipleReports ? Math.Max(2, taskConfig.EmailSettings.MaxReportsInEmail ?? 2) : 1;

                // The index advances by the batch size after each send. Five reports with a batch
                // size of 2 go out in three mails of 2, 2 and 1.
                for (int i = 0; i < reports.Count;)
                {
                    var repList = reports.Skip(i).Take(maxrep).ToList();

                    // A fresh message is built from the email settings for each batch. The joined
                    // report names become the subject only when the settings supply none.
                    var message = new ReportEmailMessage(taskConfig.EmailSettings);
                    var subj = string.Join(", ", repList.Select(r => r.DisplayName));
                    if (string.IsNullOrEmpty(message.Subject))
                        message.Subject = subj;
                    // Without recipients, the method logs this and returns, sending nothing more.
                    // Progress is still reported as complete.
                    if (!EmailService.HaveAnyRecipient(message))
                    {
                        await Session.AddSessionLogInfoAsync("Recipient is not specified");
                        return;
                    }

                    var description = string.Join(", ", repList.Select(r => r.Description)) ?? "";

                    // If the subject came from the settings, the report-name placeholder inside it
                    // is filled with the same joined names.
                    message.ReplaceSubjectProperty(MailReportNameProp, subj);
                    message.GenerateBody(
                        CreateXmlDocument(
                            description,
                            subj
                        )
                    );

                    // The names are compared case-insensitively, and the set is rebuilt for each
                    // message. Reports whose file names collide within one mail get indexed names,
                    // so each attachment name is distinct.
                    var filenames = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

                    foreach (var report in repList)
                    {
                        var newname = CommandExecutor.IndexFilename(Path.GetFileName(report.FileName),
                            (string newName) => !filenames.Contains(newName));
                        filenames.Add(newname);

                        message.Attachments.Add(new EmailAttachment
                        {
                            AttachmentName = newname,
                            Data = report.FileBytes
                        });
                    }

                    // Sending each batch is awaited before the next batch is built, so batches go
                    // out in order.
                    await EmailService.SendAsync(message, cancelToken);

                    i += maxrep;
                }
            }
            catch (Exception ex)
            {
                // Cancellation and exceptions meant for the UI propagate unchanged. Anything else
                // is wrapped as an internal error with code 500, which ends Execute.
                if (ex is OperationCanceledException || ex.IsUiException())
                    throw;

                throw new InternalErrorException("Failed to send email. Unknown error.", 500, ex);
            }
            finally
            {
                progress?.Report(100);
            }
        }

        /// <summary>
        /// Create XmlDocument representation to use as a message body.
        /// </summary>
        private XmlDocument CreateXmlDocument(string description, string caption)
        {
            // The helper's document must already have a root element. The ReportingJob element
            // holding type, description and name is appended under it and used to generate the
            // mail body.
            var xmlDocument = XmlHelper.CreateReporterXml();
            if (xmlDocument.DocumentElement == null)
                throw new InvalidOperationException("DocumentElement is null");
            var rootElement = xmlDocument.DocumentElement.AppendChild(xmlDocument.CreateElement("ReportingJob"));

            XmlHelper.AppendTextNode("ReportingJobType", "Report", rootElement);
            XmlHelper.AppendTextNode("Description", description, rootElement);
            XmlHelper.AppendTextNode("Name", caption, rootElement);

            return xmlDocument;
        }

        private async Task RunScript(TaskContainerReporting taskConfig, ICollection<ReportResultDataDto> reports, IProgress<int> progress, CancellationToken cancelToken)
        {
            using var _ = Log.Operation();
            try
            {
                // These checks run inside the try block, so a failure is logged to the session
                // rather than thrown to Execute.
                if (reports == null)
                    throw new ArgumentNullException(nameof(reports));

                if (string.IsNullOrWhiteSpace(taskConfig.ReportSettings.Command))
                    throw new InvalidOperationException(nameof(taskConfig.ReportSettings.Command));

                if (string.IsNullOrEmpty(taskConfig.ReportSettings.OutputFolder))
                    throw new InvalidOperationException(nameof(taskConfig.ReportSettings.OutputFolder));

                foreach (var report in reports)
                {
                    // A new executor is created for each report. The command runs once per report,
                    // in list order.
                    CommandExecutor executor = new(Session, _auditService, Log, _shellAccessor);

                    // These values fill the command's placeholders for the job name, this report's
                    // file name and the output folder.
                    var replacements = new CommandExecutor.ReportValues
                    {
                        JobName = taskConfig.Task.TaskName,
                        ReportFileName = report.FileName,
                        ReportsFolder = taskConfig.ReportSettings.OutputFolder
                    };
                    // The output folder is passed as the working directory, together with the
                    // stored script credential id.
                    await executor.RunCommandAsync(replacements, taskConfig.ReportSettings.OutputFolder,
                        taskConfig.ReportSettings.Command, taskConfig.ReportSettings.ScriptCredentialId, cancelToken);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);

                // The first failing command stops the remaining reports. The session log gets the
                // exception's UI text when it has one, and a generic script error otherwise.
                await Session.AddSessionLogErrorAsync(ex.TryGetTextForUi() ?? Resources.ReportJobScriptExecuteError);
            }
            finally
            {
                // Progress is set to 100 even after a failure, since errors here are logged and
                // not rethrown.
                progress?.Report(100);
            }
        }
    }
}
