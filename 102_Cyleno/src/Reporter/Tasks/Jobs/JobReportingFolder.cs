/*
 * Runs a scheduled task that generates the reports found in a folder tree and then delivers the
 * results. Execute checks licenses and loads the task settings, and GetFolderReports sorts the
 * folder's reports by definition type. Generate waits for a slot in the report generator queue,
 * runs RDL reports in a separate job process, and builds offline and Web View reports through the
 * report service, collecting all results in Result. The successful reports are then mailed in
 * batches, copied to the output folder and passed to a custom script, in that order, with progress
 * split 70/10/5/15 across these steps. Any report that did not finish as Ok puts the session into
 * the warning state.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using SelvoVio;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Reports;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Scheduler.Exceptions;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Configurations;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Infos.TreeObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Tasks.Jobs.JobObjectProcess;
using Cyleno.Reporter.Tasks.Jobs.Reporting;
using Cyleno.Reporter.Tasks.Properties;
using Cyleno.StructuredLogging;
using System.Runtime.CompilerServices;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Infos.WebView;
using RsFolder = Cyleno.Reporter.Entities.Reporter.Reports.RsFolder;


namespace Cyleno.Reporter.Tasks.Jobs;

public class JobReportingFolder : IScheduleTaskInstance
{
    /// <summary>
    /// Placeholders that SendMail replaces in the email subject: this one with the comma-separated
    /// report names of the batch, the next with the folder name.
    /// </summary>
    private const string MailReportNameProp = "%ReportName%";
    private const string MailFolderNameProp = "%FolderName%";

    private readonly IAccessTokenProvider _tokenProvider;
    private readonly ILicenseInformationService _licenseService;
    private readonly IMelneRioReportService _melneRioReportService;
    /// <summary>
    /// Holds the JSON configuration for the RDL job process, which receives only the returned key
    /// on its command line.
    /// </summary>
    private readonly IConfigurationStore _configurationStore;
    private readonly IMonitorLicenseAccessor _monitorLicenseAccessor;
    /// <summary>
    /// Queue that gives out tickets; Generate does no generation until its ticket has been taken.
    /// </summary>
    private readonly IReportGeneratorWorkQueue _reportGeneratorWorkQueue;
    private readonly IFileSystemAccessService _fileSystemAccessService;
    private readonly IAuditService _auditService;
    private readonly IMonitorShellAccessor _shellAccessor;

    /// <summary>
    /// Requires a session (null throws) and applies the folder-job timeout from settings to it
    /// right away. Each status change or new session log line pushes a notification to the tasks
    /// page or the task details page. One list notification is sent during construction. The
    /// notifications are awaited synchronously with Wait, so construction and the event handlers
    /// block until each one completes.
    /// </summary>
    public JobReportingFolder(
        IScheduleTaskSession session, 
        IEmailService emailService, 
        ILicenseInformationService licenseService, 
        IAccessTokenProvider tokenProvider, 
        INotificationService notificationService, 
        IMelneRioReportService melneRioReportService, 
        IConfigurationStore configurationStore,
        IMonitorLicenseAccessor monitorLicenseAccessor,
        IReportGeneratorWorkQueue reportGeneratorWorkQueue, 
        IFileSystemAccessService fileSystemAccessService, 
        IAuditService auditService,
        ILogger log,
        IMonitorShellAccessor shellAccessor)
    {
        _licenseService = licenseService;
        _tokenProvider = tokenProvider;
        _monitorLicenseAccessor = monitorLicenseAccessor;
        _reportGeneratorWorkQueue = reportGeneratorWorkQueue;
        _fileSystemAccessService = fileSystemAccessService;
        Session = session ?? throw new ArgumentNullException(nameof(session));
        session.SetTaskTimeout((TimeSpan)ReporterSettings.JobFolderTimeoutMinutes);
        EmailService = emailService;
        Log = log;
        _melneRioReportService = melneRioReportService;
        _configurationStore = configurationStore;
        _auditService = auditService;
        _shellAccessor = shellAccessor;

        session.OnStatusChanged += _ =>
            notificationService.Notify(NotificationTopic.TasksPage, NotificationEventType.Single, session.SessionId)
                .Wait();

        session.OnAddSessionLog += _ =>
            notificationService.Notify(NotificationTopic.TasksDetailsPage, NotificationEventType.Single,
                session.SessionId).Wait();

        notificationService.Notify(NotificationTopic.TasksPage, NotificationEventType.List, session.SessionId).Wait();
    }

    private ILogger Log { get; }
    private IScheduleTaskSession Session { get; }
    private IEmailService EmailService { get; }
    private int TaskId => Session.TaskId;
    /// <summary>
    /// Result list for the whole folder. Within this class nothing assigns it before Generate
    /// checks it after the RDL job exits, so it must already be non-null by then when RDL reports
    /// exist, or Generate throws.
    /// </summary>
    public ICollection<ReportResultDataDto> Result { get; set; }

    /// <summary>
    /// Rollback has nothing to undo here and completes immediately for every reason.
    /// </summary>
    public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason,
        CancellationToken cancelToken)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Orchestrates the task. Both license checks run before any database access, and a failure in
    /// either throws and ends the task.
    /// </summary>
    public async Task Execute(IProgress<int> progress, CancellationToken cancelToken)
    {
        await ReportingLicenseChecker.CheckLicenseAndThrow(Session, _monitorLicenseAccessor);
        await _licenseService.CheckLicenseAsyncAndThrow(cancelToken);

        // The context uses the task-processing priority and is disposed when Execute returns,
        // including on exceptions.
        await using var context = new ReporterDbContext(DbPriority.TasksProcessing);

        // Loading all users into the tracked context lets EF Core fix up taskConfig.User without
        // an Include. A task whose user cannot be resolved falls back to the default admin two
        // steps below.
        await context.CommonUsers.LoadAsync(cancelToken);
        // Only a task that is not deleted matches. The folder is loaded with its reports, and
        // GetFolderReports later re-reads the whole subtree on its own.
        var taskConfig = await context.TasksReportingFolder
            .Include(t => t.Task)
            .Include(e => e.Folder)
            .ThenInclude(e => e.RsReports)
            .SingleOrDefaultAsync(d => d.TaskId == TaskId && d.Task.Deleted == false, cancelToken);
        if (taskConfig == null)
        {
            throw new InvalidOperationException($"Cannot find schedule with ID \"{TaskId}\"");
        }

        // A folder that is missing or has a Deleted value fails the task before generation starts.
        if (taskConfig.Folder is null || taskConfig.Folder.Deleted is not null)
        {
            throw new TaskFailedException("Report scheduling failed. Cannot find folder with reports.");
        }

        if (taskConfig.ReportSettings == null)
        {
            throw new InvalidOperationException($"Report schedule settings are missing in schedule with ID \"{TaskId}\"");
        }

        taskConfig.User ??= ReporterDbContext.DefaultAdmin;

        await Session.AddSessionLogInfoAsync(
            $"Initiating \"{taskConfig.Folder.Name}\" folder scheduling task created by user \"{taskConfig.User.DisplayName}\"");

        var folderReports = await GetFolderReports(context, taskConfig.Folder, cancelToken);

        // Generate receives the 0–70 part of the overall progress. The later steps take 70–80,
        // 80–85 and 85–100.
        var allReportsData = await Generate(taskConfig, folderReports, new ProgressPartInt(progress, 0, 70), cancelToken);

        // An empty result means the folder tree held no reports of any supported definition type,
        // for example a folder with only subfolders.
        if (allReportsData.Count == 0)
        {
            throw new TaskFailedException("Specified folder does not contain any reports");
        }

        // OkWithWarnings also counts as not Ok, so those reports are delivered but still move the
        // session to the warning state at the end.
        var haveFailedReports =
            allReportsData.Any(r => r.ResultType != ReportResultType.Ok);

        // Only Ok and OkWithWarnings reports are mailed, copied and scripted. Of 4 results with
        // Ok, OkWithWarnings, NoDataAvailable and WrongUser, 2 are delivered.
        var reportsData = allReportsData
            .Where(r =>
                r.ResultType is ReportResultType.Ok or ReportResultType.OkWithWarnings)
            .ToList();

        if (reportsData.Count == 0)
        {
            throw new TaskFailedException("Specified folder does not contain any successfully generated reports");
        }

        // Mail is sent before copying. A mail failure throws out of Execute, so the copy and
        // script steps then do not run.
        await SendMail(taskConfig, reportsData, new ProgressPartInt(progress, 70, 80), cancelToken);

        // Without an output folder both the copy and the script are skipped, because the script
        // works on files in that folder. A configured command is only noted in the log.
        if (string.IsNullOrWhiteSpace(taskConfig.ReportSettings.OutputFolder))
        {
            Log.Info("Target folder is not specified");
            if (!string.IsNullOrWhiteSpace(taskConfig.ReportSettings.Command))
            {
                Log.Info("Custom script requires target folder to be specified");
            }
        }
        else
        {
            // The copy runs before the script so the report files are in the output folder when
            // the command runs. Copy errors are logged rather than thrown, so the script still
            // runs.
            await CopyToOutputFolder(taskConfig, reportsData, new ProgressPartInt(progress, 80, 85), cancelToken);
            if (string.IsNullOrWhiteSpace(taskConfig.ReportSettings.Command))
            {
                Log.Info("Custom script is not specified");
            }
            else
            {
                await RunScript(taskConfig, reportsData, new ProgressPartInt(progress, 85, 100), cancelToken);
            }
        }

        // Runs after delivery, so failed reports never stop the successful ones from being sent.
        if (haveFailedReports)
        {
            await Session.SetWarnStateAsync();

            Func<ReportResultDataDto, bool> getFailedReports = r =>
                r.ResultType != ReportResultType.Ok;

            foreach (var report in allReportsData.Where(getFailedReports))
            {
                // A result without a display name gets its name from the folder listing by report
                // id. An id missing from that listing would make the dictionary indexer throw.
                var reportDisplayName = string.IsNullOrEmpty(report.DisplayName)
                    ? folderReports.ReportNames[report.ReportId]
                    : report.DisplayName;

                switch (report.ResultType)
                {
                    case ReportResultType.UnknownError:
                        await Session.AddSessionLogWarnAsync("Report \"" + reportDisplayName + "\" is not available");
                        break;
                    case ReportResultType.NoDataAvailable:
                        await Session.AddSessionLogWarnAsync("No data available for report \"" + reportDisplayName + "\"");
                        break;
                    case ReportResultType.RootObjectIsMissing:
                        await Session.AddSessionLogWarnAsync("Infrastructure required for generating \"" + reportDisplayName +
                                                  "\" report is missing");
                        break;
                    case ReportResultType.LicenceRestricted:
                        await Session.AddSessionLogWarnAsync("You cannot generate " + reportDisplayName + " report with currently installed license");
                        break;
                    case ReportResultType.WrongUser:
                        await Session.AddSessionLogWarnAsync("\"" + reportDisplayName + "\" report is not available for the current user");
                        break;
                    // Warning results reach this switch too; their section warnings are already in
                    // the session log, and the session is already in the warning state.
                    case ReportResultType.OkWithWarnings:
                    case ReportResultType.Ok:
                        break;
                    default:
                        // Any result type not listed above fails the task instead of being skipped
                        // silently.
                        throw new ArgumentOutOfRangeException(nameof(report.ResultType), report.ResultType, null);
                }
            }
        }
    }

    /// <summary>
    /// Returns the results of all report kinds in one collection. The ticket is disposed on every
    /// exit path, and progress reaches 100 in the finally block even when generation throws.
    /// </summary>
    private async Task<ICollection<ReportResultDataDto>> Generate(
        TaskContainerReportingFolder taskConfig, FolderReports folderReports, 
        IProgress<int> progress, CancellationToken cancelToken)
    {
        using var operation = Log.Operation();
        using var ticket = _reportGeneratorWorkQueue.MakeTicket();

        try
        {
            // A zero timeout tries the ticket at once. When that fails, the queue position is
            // logged once and the inner loop keeps waiting in 10-minute slices, passing the token
            // so cancellation can end the wait.
            while (!await ticket.TryTakeAsync(TimeSpan.Zero, cancelToken).ConfigureAwait(false))
            {
                var posInQueue = _reportGeneratorWorkQueue.GetTicketPos(ticket);
                Log.Info($"Folder \"{taskConfig.Folder.Name}\" " +
                    $"Waiting in a queue for {ticket.ElapsedInQueue:g} " +
                    $"Position in queue: {posInQueue}");
                await Session.AddSessionLogInfoAsync($"Waiting... Position in queue: {posInQueue}");
                while (!await ticket.TryTakeAsync(TimeSpan.FromMinutes(10), cancelToken).ConfigureAwait(false)) ;
            }

            Log.Info("Folder \"" + taskConfig.Folder.Name + "\" starting generation.");

            var user = taskConfig.User;

            // RDL reports are generated in one external job process for the whole folder, not one
            // process per report. Without RDL reports no process or token is created.
            if (folderReports.RdlReportsIds.Count > 0)
            {
                if (folderReports.RdlReportsIds.Count == 1)
                {
                    await Session.AddSessionLogInfoAsync("Generating the report...");
                }
                else
                {
                    await Session.AddSessionLogInfoAsync("Generating the reports...");
                }

                // The token pair is issued for the task owner with the server role. The flags skip
                // the schedule and job-process access checks, and the refresh token becomes the
                // job's secret key.
                var token = await _tokenProvider.CreateTokenPair(new TokenRequestData
                {
                    Login = user.DisplayName,
                    ReporterUserId = user.Id,
                    Role = AccessTokenRole.Server,
                    Sid = user.Sid,
                    Flags = AccessTokenFlags.SkipScheduleProcessAccessCheck | AccessTokenFlags.SkipJobProcessAccessCheck,
                    TokenPurpose = "ReportingFolderJob"
                }, cancelToken);

                // ReportsId joins the RDL ids with commas, so ids 3 and 7 become "3,7". Export
                // format, session and user are passed so the job produces its files for this
                // session.
                var configObject = new ReportingFolderConfiguration
                {
                    SessionId = Session.SessionId,
                    SessionStartTime = Session.StartTime,
                    UserSid = user.Sid,
                    ExportFormat = taskConfig.ReportSettings.SsrsReportFormat,
                    ReportsId = string.Join(",", folderReports.RdlReportsIds)
                };

                var configJson = JsonConvert.SerializeObject(configObject);
                var configurationStoreKey = _configurationStore.AddConfiguration(configJson);

                // The log file sits in the tasks log directory under the escaped task name, so
                // characters that are invalid in file names cannot break the path.
                var configuration = new InitialConfig()
                {
                    ExecutionType = ExecutionType.Reporting,
                    LogName = Path.Combine(SharedConstants.TasksLogDirectory,
                        LogConfiguration.EscapeFileName(Session.TaskName)),
                    WebApiPort = ReporterSettings.WebApiHttpsPort,
                    SecretKey = token.JwtRefreshToken,
                    ConfigurationStoreKey = configurationStoreKey
                };

                // The process is disposed after it exits or after waiting is cancelled. The null
                // check on Result runs only after a normal exit.
                using (var job = JobProcess.RunJob(configuration.GetProgramPath(ReporterSettings.ReportingPath),
                           configuration.GetArgumentString(), Log))
                {
                    await job.WaitForExit(cancelToken);

                    if (Result is null)
                    {
                        throw new InvalidOperationException("Reporting data is missing in scheduling task");
                    }
                }
            }

            // Guarantees a list when the folder has no RDL reports, so the additions below always
            // have a target.
            Result ??= new List<ReportResultDataDto>();

            if (folderReports.VmrReportsIds.Count > 0 || folderReports.WebReportsIds.Count > 0)
            {
                var userId = user.Id;
                // Copies the existing results into a new List before adding to it, so the
                // additions work whatever collection type Result held.
                Result = new List<ReportResultDataDto>(Result);

                foreach (var id in folderReports.VmrReportsIds)
                {
                    // Offline and Web View reports are built one at a time, in listing order. Web
                    // View reports use the task's SSRS export format converted to the Web View
                    // equivalent.
                    var report = await _melneRioReportService.BuildScheduledOfflineReport(id, userId, Session.SessionId);
                    Result.Add(report);
                }

                foreach (var id in folderReports.WebReportsIds)
                {
                    var report = await _melneRioReportService.BuildScheduleWebViewReport(id, userId,
                        Session.SessionId, WebViewExportFormatsConverter.ConvertSsrsFormat(taskConfig.ReportSettings.SsrsReportFormat), cancelToken);
                    Result.Add(report);
                }
            }

            Log.Info("Folder \"" + taskConfig.Folder.Name + "\" generation complete.");

            return Result ?? new List<ReportResultDataDto>();
        }
        finally
        {
            progress?.Report(100);
        }
    }

    /// <summary>
    /// Saves the delivered reports to the configured directory with the user's role type. A false
    /// return and any exception both become a session error, and the task goes on.
    /// </summary>
    private async Task CopyToOutputFolder(TaskContainerReportingFolder taskConfig,
        ICollection<ReportResultDataDto> reports, IProgress<int> progress, CancellationToken cancelToken)
    {
        using var operation = Log.Operation();
        try
        {
            if (!await _fileSystemAccessService.TrySaveReportsToDirectory(taskConfig.ReportSettings, taskConfig.User.RoleType, reports, cancelToken))
            {
                await Session.AddSessionLogErrorAsync(Resources.ReportJobCopyFileToOutputError);
            }
        }
        catch (Exception e)
        {
            // Skip errors in reporting sheduler.
            Log.Error(e);
            await Session.AddSessionLogErrorAsync(Resources.ReportJobCopyFileToOutputError);
        }
        finally
        {
            progress?.Report(100);
        }
    }

    /// <summary>
    /// Sends one email per batch of reports. If more than one report per email is allowed, the
    /// batch size is MaxReportsInEmail but at least 1; otherwise it is 1. For example, 5 reports
    /// with a maximum of 2 give batches of 2, 2 and 1, so 3 emails; a maximum of 0 or null gives 1
    /// per email.
    /// </summary>
    private async Task SendMail(TaskContainerReportingFolder taskConfig, ICollection<ReportResultDataDto> reportsAll, 
        IProgress<int> progress, CancellationToken cancelToken)
    {
        using var operation = Log.Operation();

        try
        {
            int mapReports = taskConfig.EmailSettings.SendMultipleReports
                ? Math.Max(1, taskConfig.EmailSettings.MaxReportsInEmail.GetValueOrDefault(1))
                : 1;

            for (int i = 0; i < reportsAll.Count; )
            {
                var reports = reportsAll.Skip(i).Take(mapReports).ToList();
                var reportList = string.Join(", ", reports.Select(it => it.DisplayName));

                // Each batch gets a new message built from the settings, so subject replacements
                // and attachments do not carry over between emails.
                var message = new ReportEmailMessage(taskConfig.EmailSettings);
                if (string.IsNullOrEmpty(message.Subject))
                {
                    message.Subject = reportList;
                }

                // With no recipient the method returns at this batch. No later batch is sent, and
                // emails already sent remain sent.
                if (!EmailService.HaveAnyRecipient(message))
                {
                    await Session.AddSessionLogInfoAsync("Recipient is not specified");
                    return;
                }

                message.ReplaceSubjectProperty(MailReportNameProp, reportList);
                message.ReplaceSubjectProperty(MailFolderNameProp, taskConfig.Folder.Name);

                message.GenerateBody(CreateXmlDocument(reports));

                // Attachment names only need to be unique within one email, compared ignoring
                // case. A second "Report.pdf" or "report.PDF" in the same batch gets an indexed
                // name from CommandExecutor.IndexFilename.
                var filenames = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
                foreach (var reportIt in reports)
                {
                    var filenameIt = CommandExecutor.IndexFilename(Path.GetFileName(reportIt.FileName),
                        newName => !filenames.Contains(newName));
                    filenames.Add(filenameIt);

                    message.Attachments.Add(new EmailAttachment
                    {
                        AttachmentName = filenameIt,
                        Data = reportIt.FileBytes
                    });
                }

                await EmailService.SendAsync(message, cancelToken);

                i += mapReports;
            }
        }
        catch (Exception e)
        {
            if (e.IsUiException())
            {
                throw;
            }

            throw new InternalErrorException("Failed to send email. Unknown error.", 500, e);
        }
        finally
        {
            progress?.Report(100);
        }
    }

    /// <summary>
    /// Builds the data for the email body: a ReportingFolderJob element with job type "Report" and
    /// one Report element per report, holding its name and description. It throws if the helper
    /// returns a document without a root element.
    /// </summary>
    private XmlDocument CreateXmlDocument(List<ReportResultDataDto> reports)
    {
        var xmlDoc = XmlHelper.CreateReporterXml();
        if (xmlDoc.DocumentElement == null)
        {
            throw new InvalidOperationException("DocumentElement is null");
        }

        var jobNode = xmlDoc.DocumentElement.AppendChild(xmlDoc.CreateElement("ReportingFolderJob"));
        XmlHelper.AppendTextNode("ReportingJobType", "Report", jobNode);

        foreach (var report in reports)
        {
            var node = jobNode?.AppendChild(xmlDoc.CreateElement("Report"));
            XmlHelper.AppendTextNode("Name", report.DisplayName, node);
            XmlHelper.AppendTextNode("Description", report.Description, node);
        }

        return xmlDoc;
    }

    /// <summary>
    /// Runs the custom command once per report, each time with a new CommandExecutor and values
    /// naming the job, the report file and the output folder.
    /// </summary>
    private async Task RunScript(TaskContainerReportingFolder taskConfig,
        ICollection<ReportResultDataDto> reports, IProgress<int> progress, CancellationToken cancelToken)
    {
        using var operation = Log.Operation();

        // The precondition checks sit inside the try, so their exceptions become session errors
        // like any script failure. The first failing report stops the loop, and the remaining
        // reports are not scripted.
        try
        {
            if (reports is null)
            {
                throw new ArgumentNullException(nameof(reports));
            }

            if (string.IsNullOrWhiteSpace(taskConfig.ReportSettings.Command))
            {
                throw new InvalidOperationException(nameof(taskConfig.ReportSettings.Command));
            }

            if (string.IsNullOrEmpty(taskConfig.ReportSettings.OutputFolder))
            {
                throw new InvalidOperationException(nameof(taskConfig.ReportSettings.OutputFolder));
            }

            foreach (var report in reports)
            {
                var reportValues = new CommandExecutor.ReportValues
                {
                    JobName = taskConfig.Task.TaskName,
                    ReportFileName = report.FileName,
                    ReportsFolder = taskConfig.ReportSettings.OutputFolder
                };
                var commandExecutor = new CommandExecutor(Session, _auditService, Log, _shellAccessor);
                await commandExecutor.RunCommandAsync(reportValues, 
                    taskConfig.ReportSettings.OutputFolder, 
                    taskConfig.ReportSettings.Command,
                    taskConfig.ReportSettings.ScriptCredentialId,
                    cancelToken);
            }
        }
        catch (Exception e)
        {
            // Skip errors in reporting sheduler.
            Log.Error(e);
            // Prefers the exception's user-facing text and otherwise logs the generic script error
            // resource.
            await Session.AddSessionLogErrorAsync(e.TryGetTextForUi() ?? Resources.ReportJobScriptExecuteError);
        }
        finally
        {
            progress?.Report(100);
        }
    }

    /// <summary>
    /// ReportNames maps report id to display name for the warning messages. The three id lists
    /// split reports by definition type; note that the positional order is offline, Web View, then
    /// RDL.
    /// </summary>
    private record FolderReports(
        IDictionary<int, string> ReportNames,
        IReadOnlyCollection<int> VmrReportsIds,
        IReadOnlyCollection<int> WebReportsIds,
        IReadOnlyCollection<int> RdlReportsIds);

    /// <summary>
    /// Collects the reports in the root folder's subtree. It reads all non-deleted folders as a
    /// flat list and lets TreeBuilder pick the subtree ids, so deleted folders and their reports
    /// are left out.
    /// </summary>
    private async Task<FolderReports> GetFolderReports(ReporterDbContext context, RsFolder rootFolder,
        CancellationToken cancellationToken)
    {
        using var operation = Log.Operation($"Getting list of reports from folder with ID \"{rootFolder.Id}\"");

        if (rootFolder is null)
        {
            throw new TaskFailedException("Folder not found");
        }

        var folders = await context.RsFolders
            .AsNoTracking()
            .Where(f => f.Deleted == null)
            .Select(f => new SimpleTreeItem
            {
                Id = f.Id,
                ParentId = f.ParentId,
                Name = f.Name
            }).ToListAsync(cancellationToken);

        ISet<int> foldersIds = TreeBuilder.GetSubTreeItemsIds(new SimpleTreeItem
        {
            Id = rootFolder.Id,
            ParentId = rootFolder.ParentId
        }, folders);

        Log.Info($"Found \"{foldersIds.Count}\" folders");

        // Reports without a folder are compared as -1 instead of null, so the Contains filter
        // compares integers only.
        var reports = await context.RsReports
            .AsNoTracking()
            .Include(r => r.RsReportDefinition)
            .ThenInclude(r => r.DefinitionResources)
            .Where(r => r.Deleted == null && foldersIds.Contains(r.RsFolderId ?? -1))
            .Select(r => new
            {
                Id = r.Id,
                DisplayName = r.DisplayName,
                ReportType = r.RsReportDefinition.ReportType,
                DefinitionResources = r.RsReportDefinition.DefinitionResources,
                Uid = r.RsReportDefinition.Uid,
            })
            .ToListAsync(cancellationToken);

        var reportNames = new Dictionary<int, string>();

        var rdlReportsIds = new List<int>();
        var vmrReportsIds = new List<int>();
        var webReportsIds = new List<int>();
        foreach (var r in reports)
        {
            // TryAdd keeps the first display name if an id occurs more than once.
            reportNames.TryAdd(r.Id, r.DisplayName);

            // Only the resources that DefinitionResourceFilter returns are counted. The id is
            // added once for each returned resource, so a report with several resources can appear
            // in several lists or more than once in one.
            var resources =
                await DefinitionResourceFilter.Filter(r.Id, r.Uid, r.DisplayName, r.DefinitionResources, Session, cancellationToken);

            foreach (var it in resources)
            {
                switch (it.DefinitionType)
                {
                    case DefinitionType.Vmr:
                        vmrReportsIds.Add(r.Id);
                        break;
                    case DefinitionType.Rdl:
                        rdlReportsIds.Add(r.Id);
                        break;
                    case DefinitionType.WebView:
                        webReportsIds.Add(r.Id);
                        break;

                    // A resource whose definition type is None or unknown throws and aborts the
                    // whole listing, so the task fails before any generation.
                    case DefinitionType.None:
                    default:
                        throw new ArgumentOutOfRangeException(nameof(it.DefinitionType), it.DefinitionType,
                            "Unknown definition type.");
                }
            }
        }

        // The counts in the finishing text are list entries, which can exceed the number of
        // reports when a report has several resources.
        operation.FinishOperationText = $"Reports found. " +
                                        $"Regular reports: {rdlReportsIds.Count}, " +
                                        $"offline reports: {vmrReportsIds.Count}, " +
                                        $"Web View reports: {webReportsIds.Count}.";
        return new FolderReports(reportNames, vmrReportsIds, webReportsIds, rdlReportsIds);
    }
}
