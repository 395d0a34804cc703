/*
 * Hosts the reporter's gRPC server. It builds a child Autofac scope holding the interceptors and
 * the service implementations. On start it loads or creates the communication certificate, writes
 * the host name, port and certificate PEM to the database, and starts a TLS server on every IPv4
 * address. Each bound service gets its own interceptor chain: the token service has no
 * authentication, the setup service needs a valid token or a recognised certificate, and the
 * report, reporter and email services also need a recognised client certificate. Start and Stop
 * block on StartAsync and StopAsync, and Dispose releases the child scope.
 */
using System.Net;
using System.Runtime.CompilerServices;
using Autofac;
using Grpc.Core;
using Grpc.Core.Interceptors;
using GrpcShared;
using Serilog;
using SelvoVio;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.GrpcService.GrpcServices;
using Cyleno.Reporter.GrpcShared;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.GrpcService
{
    public class ReporterGrpcService : IReporterGrpcService, IDisposable
    {
        private ILogger Log { get; } = LogProvider.GetLogger();
        private readonly ICertProviderService _certProvider;
        private readonly ILifetimeScope _lifetimeScope;

        /// <summary>
        /// Null until StartAsync builds it; StopAsync returns early while it is null.
        /// </summary>
        private Server _grpcServer;

        public ReporterGrpcService(ILifetimeScope baseLifetimeScope, ICertProviderService certProvider)
        {
            _certProvider = certProvider;
            // Routes gRPC's own logging through the application logger. It is set in the
            // constructor, so it is in place before StartAsync creates any server.
            GrpcEnvironment.SetLogger(new GrpcLoggerAdapter(LogProvider.GetLogger(), CommonSettings.DetailedLogging));
            Environment.SetEnvironmentVariable("GRPC_VERBOSITY", "INFO");

            // Interceptors and the certificate parser are registered InstancePerLifetimeScope, so
            // each Resolve in StartAsync returns the same instance within this scope, and one
            // exceptions, auth or certificate interceptor wraps several services. The service
            // classes keep Autofac's default instance-per-dependency, so each Resolve creates a
            // new one.
            _lifetimeScope = baseLifetimeScope.BeginLifetimeScope(b =>
            {
                b.RegisterInstance(Log);

                b.RegisterType<GrpcCertInterceptor>().InstancePerLifetimeScope();
                b.RegisterType<GrpcAuthInterceptor>().InstancePerLifetimeScope();
                b.RegisterType<GrpcExceptionsInterceptor>().InstancePerLifetimeScope();
                b.RegisterType<GrpcAuditInfoInterceptor>().InstancePerLifetimeScope();
                b.RegisterType<GrpcClientCertificateParser>().InstancePerLifetimeScope();

                b.RegisterType<GrpcSetupService>();
                b.RegisterType<GrpcTokenService>();
                b.RegisterType<ReportDataService>();
                b.RegisterType<GrpcReporterService>();
                b.RegisterType<GrpcEmailService>();
            });
        }

        /// <summary>
        /// Thumbprint of active gRPC certificate, communication key for remote machines
        /// </summary>
        public string GrpcCertThumbprint { get; private set; }

        /// <summary>
        /// Starts grpc host
        /// </summary>
        public void Start()
        {
            // Blocks the calling thread until StartAsync finishes. Task.Run starts it on the
            // thread pool, away from the caller's synchronization context. A start failure
            // surfaces from Wait wrapped in an AggregateException.
            Task.Run(async () => await StartAsync()).Wait();
        }

        /// <summary>
        /// Stops grpc host
        /// </summary>
        public void Stop()
        {
            // Uses the same blocking pattern as Start, with no cancellation.
            Task.Run(async () => await StopAsync(CancellationToken.None)).Wait();
        }

        public async Task StartAsync()
        {
            using var log = Log.Operation();

            try
            {
                // The certificate is disposed when this try block ends. Its PEM and key are
                // therefore copied out as strings for the credentials, and its thumbprint is read
                // inside the block.
                using var grpcCert = _certProvider.GetOrCreateCommunicationCert();
                var grpcCertPem = _certProvider.GetCertPem(grpcCert);
                // No root certificates are given, and RequestButDontVerify asks the client for a
                // certificate without validating it in TLS. Acceptance is left to
                // GrpcClientCertificateParser inside the interceptors.
                var grpcSslCreds = new SslServerCredentials(
                    new List<KeyCertificatePair>
                    {
                        new KeyCertificatePair(grpcCertPem, _certProvider.GetCertKey(grpcCert))
                    },
                    null,
                    SslClientCertificateRequestType.RequestButDontVerify
                );

                // Settings are written before the server is built, so a database failure aborts
                // the start and no port is opened.
                await WriteGrpcSettingsToDb(grpcCertPem, CancellationToken.None);

                Log.Info($"Starting GRPC host. Port:{ReporterSettings.GrpcPort}" + "\r\n" 
                    + "\t"
                    + "Using certificate:" + "\r\n" 
                    + $"{grpcCert.CertToString(2)}");

                // Each Intercept call wraps the definition inside it, and the outermost wrapper
                // runs first. For ReportServiceProto, a call passes through exceptions, audit
                // info, logging, auth, certificate and then the service. The exceptions
                // interceptor is outermost on every service, so errors thrown by the inner
                // interceptors propagate through it.
                _grpcServer = new Server
                {
                    Services =
                    {
                        ServerServiceDefinitionExtensions.Intercept(
                            ServerServiceDefinitionExtensions.Intercept(
                                GrpcProto.GrpcTokenProviderProto.BindService(
                                    _lifetimeScope.Resolve<GrpcTokenService>()),
                                new GrpcLoggingInterceptor()),
                            _lifetimeScope.Resolve<GrpcExceptionsInterceptor>()),
                        ServerServiceDefinitionExtensions.Intercept(
                            ServerServiceDefinitionExtensions.Intercept(
                                ServerServiceDefinitionExtensions.Intercept(
                                    GrpcProto.GrpcSetupProto.BindService(
                                        _lifetimeScope.Resolve<GrpcSetupService>()), 
                                    _lifetimeScope.Resolve<GrpcAuthInterceptor>()),
                                new GrpcLoggingInterceptor()),
                            _lifetimeScope.Resolve<GrpcExceptionsInterceptor>()),
                        ServerServiceDefinitionExtensions.Intercept(
                            ServerServiceDefinitionExtensions.Intercept(
                                ServerServiceDefinitionExtensions.Intercept(
                                    ServerServiceDefinitionExtensions.Intercept(
                                        ServerServiceDefinitionExtensions.Intercept(
                                            GrpcProto.ReportServiceProto.BindService(
                                                _lifetimeScope.Resolve<ReportDataService>()),
                                            _lifetimeScope.Resolve<GrpcCertInterceptor>()), 
                                        _lifetimeScope.Resolve<GrpcAuthInterceptor>()),
                                    new GrpcLoggingInterceptor()),
                                _lifetimeScope.Resolve<GrpcAuditInfoInterceptor>()),
                            _lifetimeScope.Resolve<GrpcExceptionsInterceptor>()),
                        ServerServiceDefinitionExtensions.Intercept(
                            ServerServiceDefinitionExtensions.Intercept(
                                ServerServiceDefinitionExtensions.Intercept(
                                    ServerServiceDefinitionExtensions.Intercept(
                                        ServerServiceDefinitionExtensions.Intercept(
                                            GrpcReporterProto.GrpcReporterServiceProto.BindService(
                                                _lifetimeScope.Resolve<GrpcReporterService>()),
                                            _lifetimeScope.Resolve<GrpcCertInterceptor>()), 
                                        _lifetimeScope.Resolve<GrpcAuthInterceptor>()),
                                    new GrpcLoggingInterceptor()),
                                _lifetimeScope.Resolve<GrpcAuditInfoInterceptor>()),
                            _lifetimeScope.Resolve<GrpcExceptionsInterceptor>()),
                        ServerServiceDefinitionExtensions.Intercept(
                            ServerServiceDefinitionExtensions.Intercept(
                                ServerServiceDefinitionExtensions.Intercept(
                                    ServerServiceDefinitionExtensions.Intercept(
                                        ServerServiceDefinitionExtensions.Intercept(
                                            GrpcEmailServiceProto.EmailServiceProto.BindService(
                                                _lifetimeScope.Resolve<GrpcEmailService>()),
                                            _lifetimeScope.Resolve<GrpcCertInterceptor>()),
                                        _lifetimeScope.Resolve<GrpcAuthInterceptor>()),
                                new GrpcLoggingInterceptor()),
                                _lifetimeScope.Resolve<GrpcAuditInfoInterceptor>()),
                            _lifetimeScope.Resolve<GrpcExceptionsInterceptor>())
                    }, Ports =
                    {
                        new ServerPort(System.Net.IPAddress.Any.ToString(), ReporterSettings.GrpcPort, grpcSslCreds)   //listen any IPv4 addr
                    }
                };
                // GrpcCertThumbprint is assigned only after Start succeeds, so it keeps its
                // previous value if anything above throws.
                _grpcServer.Start();
                GrpcCertThumbprint = grpcCert.Thumbprint;
            }
            catch (Exception e)
            {
                // Cancellation and BaseUiException are rethrown unchanged. Every other error
                // becomes an InternalErrorException carrying 500 and the original exception as its
                // inner exception.
                if (e is OperationCanceledException || e is BaseUiException)
                {
                    throw;
                }

                throw new InternalErrorException($"Grpc service start failed: {e.Message}", 500, e);
            }
        }

        public async Task StopAsync(CancellationToken cancel)
        {
            using var log = Log.Operation();

            // Before StartAsync has built the server, there is nothing to stop.
            if (_grpcServer == null)
                return;

            try
            {
                // KillAsync shuts the server down and cancels calls still in progress rather than
                // waiting for them. Its errors are logged, not rethrown.
                await _grpcServer.KillAsync();
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        /// <summary>
        /// Upserts three CommonSettings rows (host name, port and certificate PEM) in one context,
        /// and commits them together with the single SaveChangesAsync at the end.
        /// </summary>
        private async Task WriteGrpcSettingsToDb(string grpcCertPem, CancellationToken cancel)
        {
            using var log = Log.Operation();
            await using var context = new ReporterDbContext();

            // An existing row with this key is reused; otherwise a new CommonSetting with the key
            // is created and passed to AddOrUpdateAsync.
            var paramHost = context.CommonSettings.FirstOrDefault(s => s.Key == "ReporterGrpcHostname") ?? new CommonSetting { Key = "ReporterGrpcHostname" };
            // ReporterSettings.LocalMachineName is used when EmptyToNull leaves it non-null.
            // Otherwise the HostName from a DNS lookup of the empty string is stored, which .NET
            // resolves to the local host.
            paramHost.Value = ReporterSettings.LocalMachineName.EmptyToNull() ?? (await Dns.GetHostEntryAsync(string.Empty, cancel)).HostName;
            await context.AddOrUpdateAsync(paramHost, cancel);

            var paramPort = context.CommonSettings.FirstOrDefault(s => s.Key == "ReporterGrpcPort") ?? new CommonSetting { Key = "ReporterGrpcPort" };
            // Stores the same ReporterSettings.GrpcPort value that StartAsync binds the server to,
            // as text.
            paramPort.Value = ReporterSettings.GrpcPort.ToString();
            await context.AddOrUpdateAsync(paramPort, cancel);

            var paramCert = context.CommonSettings.FirstOrDefault(s => s.Key == "ReporterGrpcCertificate") ?? new CommonSetting { Key = "ReporterGrpcCertificate" };
            paramCert.Value = grpcCertPem;
            await context.AddOrUpdateAsync(paramCert, cancel);

            await context.SaveChangesAsync(cancel);
        }

        /// <summary>
        /// Disposes the child scope, along with any disposable instances it resolved. It does not
        /// call StopAsync or touch _grpcServer.
        /// </summary>
        public void Dispose()
        {
            _lifetimeScope.Dispose();
        }
    }
}
