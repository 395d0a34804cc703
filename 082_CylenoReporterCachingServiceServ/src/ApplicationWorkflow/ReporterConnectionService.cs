/*
 * Runs as a background worker that links this caching service to a Reporter instance, either
 * finishing a pending delayed registration or checking an existing one. ExecuteAsync reads the
 * current authorization settings on each pass. When the first registered reporter still holds a
 * delayed-connection private key, it calls SetupConnection; otherwise it calls TestConnection.
 * SetupConnection registers this application with the Reporter over localhost and saves the
 * returned identifiers and a new key pair through the configuration updater. Failures are logged
 * and retried once a minute until the stopping token is cancelled.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Authentication;
using Cyleno.Reporter.CachingService.CertificateManagement;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.DataProtection;
using Cyleno.Reporter.CachingService.ReporterClient;
using Cyleno.Reporter.CachingService.ReporterClient.RequestExecution.Authorization;

namespace Cyleno.Reporter.CachingService.Service.ApplicationWorkflow
{
    internal sealed class ReporterConnectionService : Common.Models.ApplicationWorkflow.IBackgroundService
    {
        /// <summary>
        /// Read through CurrentValue at each use, so a pass sees settings that were reloaded after
        /// construction, including changes written by configurationUpdater.
        /// </summary>
        private IOptionsMonitor<Settings> settings;
        private Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.IReporterRegistrationInfoRepository reporterRegistrationInfoRepository;
        private Cyleno.Reporter.CachingService.Common.Models.Abstract.Security.IReporterAuthorizationManager reporterAuthorizationManager;
        private Cyleno.Reporter.CachingService.ReporterClient.IReporterCertificateValidator reporterCertificateValidator;
        private ApplicationConfigurationUpdater configurationUpdater;
        private Cyleno.Reporter.CachingService.Common.Models.Abstract.IApiHashProvider apiHashProvider;
        private Microsoft.Extensions.Logging.ILogger<ReporterConnectionService> logger;

        public ReporterConnectionService(
            IOptionsMonitor<Settings> _settings,
            Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.IReporterRegistrationInfoRepository _reporterRegistrationInfoRepository,
            Cyleno.Reporter.CachingService.Common.Models.Abstract.Security.IReporterAuthorizationManager _reporterAuthorizationManager,
            Cyleno.Reporter.CachingService.ReporterClient.IReporterCertificateValidator _reporterCertificateValidator,
            ApplicationConfigurationUpdater _configurationUpdater,
            Cyleno.Reporter.CachingService.Common.Models.Abstract.IApiHashProvider apiHashProvider,
            Microsoft.Extensions.Logging.ILogger<ReporterConnectionService> _logger)
        {
            this.settings = _settings;
            this.reporterRegistrationInfoRepository = _reporterRegistrationInfoRepository;
            this.reporterAuthorizationManager = _reporterAuthorizationManager;
            this.reporterCertificateValidator = _reporterCertificateValidator;
            this.configurationUpdater = _configurationUpdater;
            this.apiHashProvider = apiHashProvider;
            this.logger = _logger;
        }

        public async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            try
            {
                logger.LogInformation("Reporter connection service started");

                // Only the first registered reporter is considered. If Authorization is null, the
                // pass does nothing and falls through to the one-minute wait before checking
                // again.
                while (!stoppingToken.IsCancellationRequested)
                {
                    string lastErrorMsg = null;
                    try
                    {
                        var auth = settings.CurrentValue.Authorization;
                        if (auth != null)
                        {
                            var reporter = auth.RegisteredReporters?.FirstOrDefault();
                            var privateKey = reporter?.DelayedConnectionPrivateKey;
                            if (!string.IsNullOrEmpty(privateKey))
                            {
                                await SetupConnection(auth, reporter.ReporterUid, stoppingToken);
                                // when delayed connection is active we need to re-launch the service at the time Reporter administrator authorized
                                await Task.Delay(Timeout.InfiniteTimeSpan, stoppingToken);
                            }
                            else
                            {
                                await TestConnection(stoppingToken);
                            }
                            // Reached only after TestConnection succeeds, which ends the service.
                            // The delayed-connection branch never gets here, because its infinite
                            // delay ends only when cancellation throws.
                            return;
                        }
                    }
                    catch (OperationCanceledException) { }
                    catch (Exception ex)
                    {
                        // Any failure in setup or testing, including a missing reporter or a
                        // client error, is logged and the loop retries after the one-minute delay
                        // below.
                        var msg = ex.ToString();
                        if (!string.Equals(lastErrorMsg, msg))
                        {
                            lastErrorMsg = msg;
                            logger.LogError(ex, "Failed to connect to the Reporter service");
                        }
                    }

                    // If the token was cancelled inside the inner try, its
                    // OperationCanceledException was swallowed there. This delay then throws at
                    // once, so the outer handler logs the stop.
                    await Task.Delay(TimeSpan.FromMinutes(1), stoppingToken);
                    lastErrorMsg = null;
                }
            }
            catch (OperationCanceledException)
            {
                logger.LogInformation("Reporter connection service stopped");
                // Rethrown so the host sees the service ended through cancellation rather than by
                // returning normally.
                throw;
            }
        }

        private async Task SetupConnection(AuthorizationConfiguration settings, Guid reporterUid, CancellationToken stoppingToken)
        {
            // The reporter must still be stored as not registered under this uid. The token is
            // issued specifically for a delayed connection and is wrapped as a JWT credential for
            // the client.
            Common.Models.Abstract.Repositories.NotRegisteredReporterInfo reporter = await this.reporterRegistrationInfoRepository.GetNotRegisteredReporter(reporterUid)
                ?? throw new ArgumentNullException($"Not registered reporter {reporterUid} not found");

            string token = await reporterAuthorizationManager.IssueAuthorizationTokenForDelayedConnection(reporterUid);
            var credProvider = new JwtTokenCredentialsProvider(token);

            var uri = new Uri(reporter.Url);
            string reporterAddress = new UriBuilder(uri.Scheme, "localhost", uri.Port).Uri.ToString();

            // The certificate the endpoint presents right now becomes the pinned thumbprint for
            // this client, and is also saved for later TestConnection runs.
            var resultConnectionCert = await CertificateManagement.HttpsConnectionCertificateGetter.GetCertificateAsync(reporterAddress, stoppingToken);
            string reporterCertificate = resultConnectionCert.Thumbprint;

            // require reporter client
            var connInfo = new Common.Models.Abstract.ReporterClient.ReporterConnectionInfo(reporterAddress, reporterCertificate, credProvider);
            Common.Models.Abstract.ReporterClient.IReporterClient client = ReporterClientFactory.CreateReporterClient(connInfo, reporterCertificateValidator, apiHashProvider.GetApiHash(), logger);

            // A new key pair is created for every registration. Only the public half is sent, and
            // the private half is stored encrypted in the final update step.
            var jwkKeyPair = JwkIssuer.IssueKey();

            // get http settings
            var webApi = this.settings.CurrentValue.WebApiHost ?? throw new ArgumentNullException("WebApi settings not found");

            var host = "localhost";

            // Tells the Reporter to reach this service on localhost at the configured HTTPS port,
            // identified by the configured certificate thumbprint.
            var request = new Common.Models.Abstract.ReporterClient.Models.AppRegistrationRequest()
            {
                Host = host,
                Port = webApi.HttpsPort,
                CertificateThumbprint = webApi.HttpsCertificateThumbprint,
                JwkPublic = JwkSerializer.ToJson(jwkKeyPair.PublicKey),
            };

            // call register app
            Common.Models.Abstract.ReporterClient.Models.AppRegistrationResult registrationResult = await client.RegisterApp(request, stoppingToken);

            var encryptionProvider = new DpapiEncryptionProvider();

            // update local configuration
            await configurationUpdater.Update(s =>
            {
                // Builds missing configuration sections and finds or adds the entry by uid, so a
                // repeated run updates the existing entry instead of adding a second one.
                s.Authorization ??= new Common.Models.Configuration.AuthorizationConfiguration();
                s.Authorization.RegisteredReporters ??= new List<RegisteredReporterConfiguration>();
                var r = s.Authorization.RegisteredReporters.FirstOrDefault(x => x.ReporterUid == reporterUid);
                if (r == null)
                {
                    r = new Common.Models.Configuration.RegisteredReporterConfiguration() { ReporterUid = reporterUid };
                    s.Authorization.RegisteredReporters.Add(r);
                }
                r.CertificateThumbprint = reporterCertificate;
                r.Url = reporterAddress;
                r.CrAppId = registrationResult.AppUid;
                // Clearing the delayed key makes the next ExecuteAsync pass take the
                // TestConnection branch instead of registering again.
                r.DelayedConnectionPrivateKey = null;
                // Stores the Reporter's returned public key Base64Url-encoded. The local private
                // key is serialized to JSON and encrypted with the DPAPI provider before saving.
                r.PublicKey = Microsoft.IdentityModel.Tokens.Base64UrlEncoder.Encode(registrationResult.JwkPublic);
                r.PrivateKey = encryptionProvider.Encrypt(JwkSerializer.ToJson(jwkKeyPair.PrivateKey));
            });
        }

        private async Task TestConnection(CancellationToken stoppingToken)
        {
            logger.LogInformation("Test connection with Reporter");

            // get reporter
            var registered = await this.reporterRegistrationInfoRepository.GetReporters();
            // Uses only the first stored reporter and throws if none exist, which ExecuteAsync
            // logs and retries.
            var reporter = registered.FirstOrDefault() ?? throw new Exception("No registered reportes found");

            // Credentials come from the authorization manager for the stored app id, unlike the
            // one-off delayed-connection token used in SetupConnection.
            var credProvider = new ReporterClientCredentialsProvider(reporterAuthorizationManager, reporter.CrAppId);

            // Connects with the URL and certificate thumbprint saved by SetupConnection.
            // Requesting the Reporter's information is the whole check, and any exception means
            // the test failed.
            var connInfo = new Common.Models.Abstract.ReporterClient.ReporterConnectionInfo(reporter.Url, reporter.CertificateThumbprint, credProvider);
            Common.Models.Abstract.ReporterClient.IReporterClient client = ReporterClientFactory.CreateReporterClient(connInfo, reporterCertificateValidator, apiHashProvider.GetApiHash(), logger);

            // check connection
            var info = await client.GetReporterInformation(stoppingToken);

            logger.LogInformation("Connection test passed: {ReporterInfo}", info);
        }
    }
}
