/*
 * Runs a scheduled job that makes a license usage report by starting a separate reporting process
 * and then saving the report held in the Result property. Execute checks the license and requires
 * JobLicenseReportParameters. It then creates a machine token pair and stores a configuration
 * holding the session id in the configuration store. The store key, the refresh token and the web
 * API port go to the process as its arguments. Once the process exits, Result's creation date and
 * Excel and PDF data are saved as a LicenseReport row under the parameters' report id.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Serilog;
using MelneRio.Enums;
using SelvoVio;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Tasks.Jobs.JobObjectProcess;
using Cyleno.Reporter.Tasks.Jobs.JobParameters;
using Cyleno.Reporter.Shared.Configurations;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Scheduler.Exceptions;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Entities.Reporter.Server;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Tasks.Jobs
{
    public class JobLicenseReport : IScheduleTaskInstance
    {
        private readonly IAccessTokenProvider _tokenProvider;
        private readonly IConfigurationStore _configurationStore;
        private readonly ILicenseInformationService _licenseService;

        /// <summary>
        /// Volatile, so a value written on another thread is seen by Execute after the process
        /// exits; Execute itself only reads this field, never sets it.
        /// </summary>
        private volatile LicenseReportDto _result;

        public JobLicenseReport(IScheduleTaskSession session,
            ILicenseInformationService licenseService,
            IAccessTokenProvider tokenProvider,
            IConfigurationStore configurationStore,
            ILogger log)
        {
            _licenseService = licenseService;
            _tokenProvider = tokenProvider;
            _configurationStore = configurationStore;

            Session = session ?? throw new ArgumentException(nameof(session));
            Log = log;
        }

        IScheduleTaskSession Session { get; }

        ILogger Log { get; }

        public LicenseReportDto Result
        {
            get => _result;
            set => _result = value;
        }

        /// <summary>
        /// Rollback does nothing, so a failed run leaves any stored configuration entry and created
        /// tokens in place.
        /// </summary>
        public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, CancellationToken cancelToken)
        {
            return Task.CompletedTask;
        }

        public async Task Execute(IProgress<int> progress, CancellationToken cancelToken)
        {
            try
            {
                await Session.AddSessionLogInfoAsync("Generating the license usage report...");

                // The license check runs before the parameter check, the token pair and the
                // process, so an invalid license stops the job before any of them is created.
                await _licenseService.CheckLicenseAsyncAndThrow(cancelToken);

                // The type pattern also rejects null parameters, giving the same
                // InvalidOperationException.
                if (Session.Parameters is not JobLicenseReportParameters parameters)
                {
                    throw new InvalidOperationException($"Failed to generate the license usage report. Some report parameters are missing.");
                }

                // create token pair
                var tokenData = new TokenRequestData
                {
                    Login = "LicenseReportJob",
                    Role = AccessTokenRole.SystemAccess,
                    Flags = AccessTokenFlags.Machine,
                    TokenPurpose = "LicenseReportJob"
                };

                // Only the refresh token of this pair reaches the process, as SecretKey in the
                // config below.
                var tokenPair = await _tokenProvider.CreateTokenPair(tokenData, cancelToken);
                var licenseConfiguration = new ReportingLicenseConfiguration
                {
                    SessionId = Session.SessionId
                };

                var licenseConfigurationString = JsonConvert.SerializeObject(licenseConfiguration);
                // The key returned here is passed to the process through ConfigurationStoreKey.
                var configurationStoreKeyForLicense = _configurationStore.AddConfiguration(licenseConfigurationString);

                var config = new InitialConfig
                {
                    ExecutionType = ExecutionType.License,
                    LogName = Path.Combine(SharedConstants.TasksLogDirectory, global::Cyleno.Reporter.Settings.LogConfiguration.EscapeFileName(Session.TaskName)),
                    WebApiPort = ReporterSettings.WebApiHttpsPort,
                    SecretKey = tokenPair.JwtRefreshToken,
                    ConfigurationStoreKey = configurationStoreKeyForLicense
                };

                // The process handle is disposed when this block ends, whether the report is saved
                // or an exception is thrown.
                using (var licenseJob = JobProcess.RunJob(
                           config.GetProgramPath(ReporterSettings.ReportingPath),
                           config.GetArgumentString(), Log, true))
                {
                    // Cancelling cancelToken ends the wait with an OperationCanceledException,
                    // which the catch block rethrows unwrapped.
                    await licenseJob.WaitForExit(cancelToken);

                    // A process that exits without Result being set counts as a failure, and
                    // nothing is written to the database.
                    if (Result is null)
                    {
                        throw new InvalidOperationException("Report generation result not saved in Job instance");
                    }

                    await using (var context = new global::Cyleno.Reporter.Entities.ReporterDbContext(DbPriority.Low))
                    {
                        await context.LicenseReports.AddAsync(new LicenseReport
                        {
                            Id = parameters.LicenseReportId,
                            CreationDate = Result.CreationDate.UtcDateTime,
                            ReportExcel = Result.ReportExcelData,
                            ReportPdf = Result.ReportPdfData
                        }, cancelToken);

                        await context.SaveChangesAsync(cancelToken);
                    }

                    await Session.AddSessionLogInfoAsync("License usage report has been successfully generated.");
                }
            }
            catch (Exception e)
            {
                // Cancellations and exceptions for which IsUiException returns true propagate
                // unchanged. Everything else, including the two InvalidOperationExceptions above,
                // is wrapped in a TaskFailedException with the original as its inner exception.
                if (e is OperationCanceledException || e.IsUiException()) throw;
                throw new TaskFailedException("Failed to generate license usage report.", e);
            }
        }
    }
}
