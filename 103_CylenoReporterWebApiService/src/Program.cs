using System;
using System.Runtime.InteropServices;
using System.Threading;
using Autofac;
using Microsoft.AspNetCore.Http;
using SelvoVio;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.WebApiService.Notifications;
using Cyleno.Reporter.WebApiService.Providers;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.WebApiService
{
    /// <summary>
    /// Starts the web API on its own: the token provider configured and the web API's classes
    /// registered as the reporter service's IocConfig (096) does, then ReporterWebApiService started
    /// until Ctrl+C or SIGTERM. The managers and services the controllers and filters take are the
    /// reporter service's; a start without them stops where the first of them is resolved.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            ConfigureTokenProvider(null);

            var builder = new ContainerBuilder();
            RegisterServices(builder);

            using var container = builder.Build();
            using var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
            using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Set(); });

            IReporterWebService service;
            try
            {
                service = container.Resolve<IReporterWebService>();
                service.Start();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"{ReporterWebApiService.Name} did not start: {e.GetBaseException().Message}");
                return 1;
            }

            Console.WriteLine($"{ReporterWebApiService.Name} is running ({service.Uri}); press Ctrl+C to stop.");
            stop.Wait();
            service.Stop();
            return 0;
        }

        /// <summary>
        /// The token provider's settings, as the reporter service sets them, less the database
        /// connection (the reporter service's configuration file holds it); securityKey (Base64) is
        /// the signing key, null for a new one.
        /// </summary>
        public static void ConfigureTokenProvider(string securityKey)
        {
            AccessTokenProvider.SetConfig(new TokenSettings
            {
                DetailedLogging = CommonSettings.DetailedLogging,
                LogFileSizeLimitBytes = ReporterSettings.LogFileSizeLimitBytes,
                LogFilesCountLimit = ReporterSettings.LogFilesCountLimit,
                LogArchivesCountLimit = ReporterSettings.LogArchivesCountLimit,
                WebApiAccessTokenLifetimeMinutes = CommonSettings.TpAccessTokenLifetimeMinutes,
                WebApiRefreshTokenLifetimeMinutes = CommonSettings.TpRefreshTokenLifetimeMinutes,
                AccessTokenTimeTolerance = CommonSettings.TpAccessTokenTimeToleranceSec,
                RefreshTokenReuseInterval = CommonSettings.TpRefreshTokenReuseIntervalSec,
                SqlCommandTimeout = ReporterSettings.SqlCommandTimeout,
                MaxSqlRetryOnFailureCount = ReporterSettings.MaxSqlRetryOnFailureCount,
                MaxSqlRetryOnFailureDelay = ReporterSettings.MaxSqlRetryOnFailureDelay,
                GetWebApiSecurityKeyFunc = () => securityKey
            });
        }

        /// <summary>
        /// The web API's own classes and the token provider, registered as IocConfig registers them.
        /// </summary>
        public static void RegisterServices(ContainerBuilder builder)
        {
            builder.RegisterType<HttpContextCustomAccessor>().As<IHttpContextAccessor>().As<ICurrentRequestContext>().SingleInstance();
            builder.RegisterType<NotificationService>().As<INotificationService>().SingleInstance();
            builder.RegisterType<ReporterWebApiService>().As<IReporterWebService>().SingleInstance();
            builder.RegisterType<AccessTokenProvider>().As<IAccessTokenProvider>();
            builder.Register(c => LogProvider.GetLogger("")).As<Serilog.ILogger>().InstancePerDependency();
        }
    }
}
