/*
 * Runs one scheduled dashboard job: it captures a dashboard as a PNG in a temporary file, emails
 * it, and can then copy the image to an output folder and run a custom command on the copy.
 * Execute checks the licences, loads the task settings and checks the infrastructure, then runs
 * Generate, SendMail, CopyToOutputFolder and RunScript in that order, giving each step its own
 * slice of the overall progress. The temporary path in _tmpImageFile is shared: Generate sets it,
 * SendMail and CopyToOutputFolder read it, and Dispose deletes the file. An email failure fails
 * the whole task, while copy and script failures are only logged to the session.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.XPath;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using SelvoVio;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Scheduler.Exceptions;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Dtos.Capture;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Infos.Dashboards;
using Cyleno.Reporter.Shared.Infos.Email;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;
using Cyleno.Reporter.Shared.Interfaces.Cache;
using Cyleno.Reporter.Shared.Interfaces.GrpcClients;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.Reporter.Tasks.Jobs.Reporting;
using Cyleno.StructuredLogging;
using Cyleno.Reporter.Tasks.Properties;

namespace Cyleno.Reporter.Tasks.Jobs
{
    /// <summary>
    /// A scheduler task instance for the dashboard job; the scheduler must call Dispose to remove
    /// the temporary image.
    /// </summary>
    public class JobReportingDashboard : IScheduleTaskInstance, IDisposable
    {
        private const string DashboardScreenshotExt = ".png";
        /// <summary>
        /// Filled with the dashboard id and added to the report viewer URI to build the link in the
        /// email, e.g. id 42 gives "/dashboards/42".
        /// </summary>
        private const string DashboardLinkForEmailTemplate = "/dashboards/{0}";
        /// <summary>
        /// Placeholder in the email body that is replaced with one image table row per attached
        /// picture part.
        /// </summary>
        private const string MailDashboardImageProp = "%DashboardImageTag%";
        private const string MailDashboardNameProp = "%DashboardName%";
        private const string MailLinkToDashboardParam = "%LinkToDashboard%";
        private readonly IMonitorLicenseAccessor _monitorLicenseAccessor;
        private readonly IReportGeneratorWorkQueue _reportGeneratorWorkQueue;
        private readonly IInfrastructureServiceCache _infrastructureServiceCache;
        private readonly IFileSystemAccessService _fileSystemAccessService;
        private readonly ILicenseInformationService _licenseService;
        private readonly ICaptureServiceFactory _captureServiceFactory;
        private readonly IAuditService _auditService;
        private readonly IMonitorShellAccessor _shellAccessor;
        /// <summary>
        /// Stays null until Generate assigns a path, so Dispose can tell whether a file may exist.
        /// </summary>
        private string _tmpImageFile;

        public JobReportingDashboard(IScheduleTaskSession session,
            IEmailService emailService,
            ILicenseInformationService licenseService,
            ICaptureServiceFactory captureServiceFactory,
            INotificationService notificationService,
            IMonitorLicenseAccessor monitorLicenseAccessor,
            IReportGeneratorWorkQueue reportGeneratorWorkQueue,
            IInfrastructureServiceCache infrastructureServiceCache,
            IFileSystemAccessService fileSystemAccessService,
            IAuditService auditService,
            ILogger log,
            IMonitorShellAccessor shellAccessor)
        {
            _licenseService = licenseService;
            _captureServiceFactory = captureServiceFactory;
            _monitorLicenseAccessor = monitorLicenseAccessor;
            _reportGeneratorWorkQueue = reportGeneratorWorkQueue;
            _infrastructureServiceCache = infrastructureServiceCache;
            _fileSystemAccessService = fileSystemAccessService;
            _auditService = auditService;
            _shellAccessor = shellAccessor;
            // The session is the only dependency checked for null, because the lines below use it
            // at once.
            Session = session ?? throw new ArgumentNullException(nameof(session));

            session.SetTaskTimeout(ReporterSettings.JobDashboardTimeoutMinutes);
            EmailService = emailService;
            Log = log;

            // These handlers block on Notify with Wait, so every status change or log entry waits
            // until the Updated notification for this session id has been sent.
            session.OnStatusChanged += _ => notificationService.Notify(NotificationTopic.ScheduleTask, NotificationEventType.Updated, session.SessionId).Wait();
            session.OnAddSessionLog += _ => notificationService.Notify(NotificationTopic.ScheduleTaskLog, NotificationEventType.Updated, session.SessionId).Wait();
            // The Added notification goes out synchronously while the object is being built,
            // before Execute can run.
            notificationService.Notify(NotificationTopic.ScheduleTask, NotificationEventType.Added, session.SessionId).Wait();
        }

        private ILogger Log { get; }

        private IScheduleTaskSession Session { get; }
        private int TaskId => Session.TaskId;

        private IEmailService EmailService { get; }

        public void Dispose()
        {
            // Nothing to remove if Generate never ran.
            if (string.IsNullOrEmpty(_tmpImageFile))
                return;

            try
            {
                // Only IOException is caught and logged as a warning, so a file that is still
                // locked does not make disposal throw.
                File.Delete(_tmpImageFile);
            }
            catch (IOException e)
            {
                Log.Warn("Unable to delete temp file [" + _tmpImageFile + "]", e);
            }
        }

        /// <summary>
        /// The job keeps no state to undo; the temporary file is handled by Dispose.
        /// </summary>
        public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, CancellationToken cancelToken)
            => Task.CompletedTask;

        public async Task Execute(IProgress<int> progress, CancellationToken cancelToken)
        {
            // Both licence checks run before any database work and throw to stop the task.
            await ReportingLicenseChecker.CheckLicenseAndThrow(Session, _monitorLicenseAccessor);
            await _licenseService.CheckLicenseAsyncAndThrow(cancelToken);

            await using ReporterDbContext context = new ReporterDbContext();

            // Loading every user into the context lets EF Core relationship fixup fill in the
            // task's User reference, which the query below does not Include.
            await context.CommonUsers.LoadAsync(cancelToken);

            // Deleted tasks are filtered out and give null; SingleOrDefaultAsync throws if more
            // than one row matches the task id.
            var taskConfig = await context.TasksReportingDashboard
                .Include(t => t.Task)
                .Include(t => t.Dashboard)
                .SingleOrDefaultAsync(d => d.TaskId == TaskId && !d.Task.Deleted, cancelToken);
            if (taskConfig == null)
            {
                throw new InvalidOperationException($"Cannot find task: {TaskId}");
            }
            if (taskConfig.Dashboard == null)
            {
                throw new InvalidOperationException($"No Dashboard in task: {TaskId}");
            }
            if (taskConfig.ReportSettings == null)
            {
                throw new InvalidOperationException($"No ReportSettings in task: {TaskId}");
            }

            // With no user set, the capture and the output-folder permissions use the default
            // admin's identity.
            taskConfig.User ??= ReporterDbContext.DefaultAdmin;

            await Session.AddSessionLogInfoAsync($"Initiating \"{taskConfig.Dashboard.Name}\" dashboard scheduling task for user \"{taskConfig.User.DisplayName}\"");

            var infra = await _infrastructureServiceCache.GetInfrastructureTypesAsync(cancelToken);
            
            // A dashboard with no infrastructure, or with All, always passes; otherwise its type
            // must be among those currently available, e.g. a required type that the cache no
            // longer returns fails the task.
            if (taskConfig.Dashboard.Infrastructure.HasValue &&
                taskConfig.Dashboard.Infrastructure != InfrastructureType.All &&
                infra.All(i => taskConfig.Dashboard.Infrastructure != i))
            {
                throw new TaskFailedException("Infrastructure required to use this report is no longer available");
            }

            // Localhost in the viewer URI is replaced with the machine name so the link works for
            // mail recipients.
            var emailDashboardUrl = new UriBuilder(ReporterSettings.ReportViewerUri)
                .ReplaceLocalhostWithMachineName()
                .AddPath(string.Format(DashboardLinkForEmailTemplate, taskConfig.Dashboard.Id))
                .ToString();

            var width = ReporterSettings.ScheduleDashboardWidth;

            // Capture takes progress 0–70 and mail 70–80; later steps take 80–85 and 85–100.
            await Generate(taskConfig.Dashboard, width, taskConfig.User, new ProgressPartInt(progress, 0, 70), cancelToken);
            await SendMail(taskConfig, emailDashboardUrl, new ProgressPartInt(progress, 70, 80), cancelToken);

            // With no output folder, a configured command is skipped and only logged, because the
            // script needs the copied file.
            if (string.IsNullOrWhiteSpace(taskConfig.ReportSettings.OutputFolder))
            {
                Log.Info("No output folder");
                if (!string.IsNullOrWhiteSpace(taskConfig.ReportSettings.Command))
                {
                    Log.Info("Custom command cannot be executed without output folder");
                }
                return;
            }
            
            // A null result means the copy failed and has already been logged, so the command is
            // not run.
            var outputFile = await CopyToOutputFolder(taskConfig, new ProgressPartInt(progress, 80, 85), cancelToken);
            if (string.IsNullOrEmpty(outputFile))
                return;
            
            if(string.IsNullOrWhiteSpace(taskConfig.ReportSettings.Command))
            {
                Log.Info("No custom command to run");
                return;
            }
            await RunScript(taskConfig, outputFile, new ProgressPartInt(progress, 85, 100), cancelToken);
        }

        private async Task Generate(
            Dashboard dashboard,
            int width,
            CommonUser user,
            IProgress<int> progress,
            CancellationToken cancelToken)
        {
            using (Log.Operation())
            using (var ticket = _reportGeneratorWorkQueue.MakeTicket())
            {

                // The first try waits zero time; if the ticket is busy, the queue position is
                // logged and the code waits up to 10 minutes, and it logs the position again each
                // time that wait runs out until the ticket is taken or cancellation fires.
                while (!await ticket.TryTakeAsync(TimeSpan.Zero, cancelToken).ConfigureAwait(false))
                {
                    var position = _reportGeneratorWorkQueue.GetTicketPos(ticket);
                    Log.Info($"Dashboard '{dashboard.Name}' Waiting in a queue for {ticket.ElapsedInQueue:g} Position in queue: {position}");
                    await Session.AddSessionLogInfoAsync($"Waiting... Position in queue: {position}");
                    if (await ticket.TryTakeAsync(TimeSpan.FromMinutes(10), cancelToken).ConfigureAwait(false))
                    {
                        break;
                    }
                }

                try
                {
                    // The random name has no extension; it is set before the capture so Dispose
                    // can delete a partly written file if the capture fails.
                    _tmpImageFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                    await Session.AddSessionLogInfoAsync("Capturing dashboard image");
                    await Session.AddSessionLogInfoAsync($"Dashboard ID \"{dashboard.Id}\"");
                    await Session.AddSessionLogInfoAsync("Dashboard row length \"" + ((int)dashboard.LayoutDefault) + "\"");
                    var captureService = await _captureServiceFactory.CreateDashboardCaptureService(new UserDetailsDto(user.Id, user.DisplayName, user.Sid), Log, cancelToken);
                    await captureService.CaptureDashboard(dashboard.Id, width, _tmpImageFile, cancelToken);
                }
                finally
                {
                    // Progress reaches 100 even when the capture throws, so the slice is always
                    // completed.
                    progress?.Report(100);
                }
            }
        }

        private async Task SendMail(
            TaskContainerReportingDashboard taskConfig,
            string dashboardUrl,
            IProgress<int> progress,
            CancellationToken cancelToken)
        {
            using (Log.Operation())
            try
            {
                // Guards against a capture that produced no file before any mail work starts.
                if (taskConfig.Dashboard == null
                    || string.IsNullOrEmpty(_tmpImageFile)
                    || !File.Exists(_tmpImageFile))
                {
                    throw new InvalidOperationException("No data to send");
                }

                var message = new ReportEmailMessage(taskConfig.EmailSettings);
                // Having no recipients is not an error: the mail step is logged and skipped, and
                // the task continues.
                if (!EmailService.HaveAnyRecipient(message))
                {
                    await Session.AddSessionLogInfoAsync("Email recipient is not set");
                    return;
                }

                message.ReplaceSubjectProperty(MailDashboardNameProp, taskConfig.Dashboard.Name);
                message.GenerateBody(CreateXmlDocument(taskConfig, taskConfig.Dashboard));
                var dashImagesSb = new StringBuilder();

                var invalidChars = Path.GetInvalidFileNameChars();
                int i = 0;
                // When AttachDashboard is true the whole image becomes one attachment; otherwise,
                // including when ReportSettings is null, PictureSplitter splits it into several
                // streams.
                var pictureFileParts = taskConfig.ReportSettings?.AttachDashboard == true
                    ? new[] { new MemoryStream(await File.ReadAllBytesAsync(_tmpImageFile, cancelToken)) }
                    : PictureSplitter.DoSplit(_tmpImageFile);
                foreach (var filePart in pictureFileParts)
                {
                    // Characters that are invalid in file names become underscores, e.g.
                    // "Sales/Q1" gives "Sales_Q1.png" for the first part and "Sales_Q11.png" for
                    // the second, since the index is added with no separator.
                    var filename = new string(taskConfig.Dashboard.Name.Select(c => invalidChars.Contains(c) ? '_' : c).ToArray());
                    filename = (i == 0)
                        ? filename + DashboardScreenshotExt
                        : filename + i + DashboardScreenshotExt;
                    // Parts are inline only when ReportSettings exists and AttachDashboard is
                    // false; a null ReportSettings gives split parts that are not inline.
                    message.Attachments.Add(new EmailAttachment
                    {
                        AttachmentName = filename,
                        Data = filePart.ToArray(),
                        Inline = taskConfig.ReportSettings is { AttachDashboard: false }
                    });

                    // Each row refers to the image by its attachment name, HTML-encoded so that
                    // name characters cannot break the markup.
                    dashImagesSb.AppendFormat("<tr><td><img src='{0}'/></td></tr>", System.Net.WebUtility.HtmlEncode(filename));
                    i++;
                }

                message.Content = message.Content.Replace(MailDashboardImageProp, dashImagesSb.ToString());
                var linkText = $"Dashboard link: <a href='{dashboardUrl}'>{dashboardUrl}</a>";
                message.Content = message.Content.Replace(MailLinkToDashboardParam, linkText);
                await EmailService.SendAsync(message, cancelToken);
            }
            catch (Exception e) when (e is not OperationCanceledException && !e.IsUiException())
            {
                throw new InternalErrorException("Failed to send email. Unknown error.", 500, e);
            }
            finally
            {
                progress?.Report(100);
            }
        }

        /// <summary>
        /// Returns the saved path from SaveDashboardToDirectory, which is given the user's role
        /// type; on any error it logs the error, writes the UI text (or a generic resource message)
        /// to the session log, and returns null.
        /// </summary>
        private async Task<string> CopyToOutputFolder(TaskContainerReportingDashboard taskConfig, IProgress<int> progress, CancellationToken cancellation)
        {
            using var _ = Log.Operation();
            try
            {
                return await _fileSystemAccessService.SaveDashboardToDirectory(taskConfig.ReportSettings, taskConfig.User.RoleType,
                    taskConfig.Dashboard.Name, _tmpImageFile, cancellation);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                await Session.AddSessionLogErrorAsync(ex.TryGetTextForUi() ?? Resources.ReportJobCopyFileToOutputError);
            }
            finally
            {
                progress?.Report(100);
            }

            return null;
        }

        /// <summary>
        /// The checks below repeat what Execute already ensures; anything thrown here, including by
        /// the command, is caught, logged to the session and not passed on, so a failed script does
        /// not fail the task.
        /// </summary>
        private async Task RunScript(TaskContainerReportingDashboard taskConfig, string outputImageFile, IProgress<int> progress, CancellationToken cancelToken)
        {
            using var _ = Log.Operation();
            try
            {
                if (string.IsNullOrWhiteSpace(outputImageFile))
                {
                    throw new ArgumentNullException(nameof(outputImageFile));
                }

                if (string.IsNullOrWhiteSpace(taskConfig.ReportSettings.Command))
                {
                    throw new InvalidOperationException(nameof(taskConfig.ReportSettings.Command));
                }

                if (string.IsNullOrEmpty(taskConfig.ReportSettings.OutputFolder))
                {
                    throw new InvalidOperationException(nameof(taskConfig.ReportSettings.OutputFolder));
                }

                var executor = new CommandExecutor(Session, _auditService, Log, _shellAccessor);
                // These values describe the job, the dashboard and the copied file for the command
                // executor; the output folder also serves as the working directory.
                var values = new CommandExecutor.ReportValues
                {
                    DashboardName = taskConfig.Dashboard.Name,
                    JobName = taskConfig.Task.TaskName,
                    ReportFileName = outputImageFile,
                    ReportsFolder = taskConfig.ReportSettings.OutputFolder
                };
                await executor.RunCommandAsync(values, taskConfig.ReportSettings.OutputFolder,
                    taskConfig.ReportSettings.Command, taskConfig.ReportSettings.ScriptCredentialId, cancelToken);
            }
            catch (Exception e)
            {
                Log.Error(e);
                await Session.AddSessionLogErrorAsync(e.TryGetTextForUi() ?? Resources.ReportJobScriptExecuteError);
            }
            finally
            {
                progress?.Report(100);
            }
        }

        /// <summary>
        /// Builds the XML that GenerateBody turns into the mail body; DashboardInAttach is "1" only
        /// when ReportSettings exists and AttachDashboard is true.
        /// </summary>
        private XmlDocument CreateXmlDocument(TaskContainerReportingDashboard taskConfig, Dashboard dashboard)
        {
            var doc = XmlHelper.CreateReporterXml();
            // A template without a root element cannot take the ReportingJob node, so the build
            // stops here.
            if (doc.DocumentElement == null)
            {
                throw new InvalidOperationException("DocumentElement is null");
            }

            var root = doc.DocumentElement.AppendChild(doc.CreateElement("ReportingJob"));
            XmlHelper.AppendTextNode("ReportingJobType", "Dashboard", root);
            XmlHelper.AppendTextNode("DashboardInAttach", taskConfig.ReportSettings?.AttachDashboard ?? false ? "1" : "0", root);
            XmlHelper.AppendTextNode("Description", dashboard.Description, root);
            XmlHelper.AppendTextNode("Name", dashboard.Name, root);
            return doc;
        }
    }
}
