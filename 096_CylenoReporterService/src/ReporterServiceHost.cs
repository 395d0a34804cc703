using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;
using MelneRio.TokenProvider;
using Microsoft.Extensions.Hosting;
using SelvoVio;
using Serilog;

namespace Cyleno.Reporter.Service
{
    /// <summary>
    /// The reporter service's start: configures the token provider, builds the container from IocConfig and
    /// starts what it registers that runs (the gRPC service, the scheduler, the hosted resource services, the web
    /// API and Windows authentication endpoints) and the watch of the Monitor. A part that fails to start is written to the event log and
    /// the others keep running; Stop ends them in the reverse order.
    /// </summary>
    public sealed class ReporterServiceHost : IDisposable
    {
        private static readonly ILogger Log = LogProvider.GetLogger();
        /// <summary>
        /// These are the parts that started, each with its stop action, in start order. Dispose
        /// walks the list backwards.
        /// </summary>
        private readonly List<(string Name, Action Stop)> _started = new();

        public IContainer Container { get; }

        private ReporterServiceHost(IContainer container)
        {
            Container = container;
        }

        /// <summary>
        /// The token provider is configured before the container is built and before any part
        /// starts. Parts start one by one, and a failure is recorded while the next part still
        /// starts.
        /// </summary>
        public static ReporterServiceHost Start()
        {
            AccessTokenProvider.SetConfig(new TokenSettings
            {
                DetailedLogging = CommonSettings.DetailedLogging,
                LogFileSizeLimitBytes = ReporterSettings.LogFileSizeLimitBytes,
                LogFilesCountLimit = ReporterSettings.LogFilesCountLimit,
                LogArchivesCountLimit = ReporterSettings.LogArchivesCountLimit,
                WebApiAccessTokenLifetimeMinutes = CommonSettings.TpAccessTokenLifetimeMinutes,
                WebApiRefreshTokenLifetimeMinutes = CommonSettings.TpRefreshTokenLifetimeMinutes,
                AccessTokenTimeTolerance = CommonSettings.TpAccessTokenTimeToleranceSec.ToTimeSpan(),
                RefreshTokenReuseInterval = CommonSettings.TpRefreshTokenReuseIntervalSec.ToTimeSpan(),
                SqlConnectionString = LazyDbOptions<ReporterDbContext>.GetConnectionString(),
                SqlCommandTimeout = ReporterSettings.SqlCommandTimeout.ToTimeSpan(),
                MaxSqlRetryOnFailureCount = ReporterSettings.MaxSqlRetryOnFailureCount,
                MaxSqlRetryOnFailureDelay = ReporterSettings.MaxSqlRetryOnFailureDelay.ToTimeSpan()
            });

            var host = new ReporterServiceHost(IocConfig.BuildContainer());
            var c = host.Container;
            host.Run("gRPC service", () => c.Resolve<IReporterGrpcService>().Start(), () => c.Resolve<IReporterGrpcService>().Stop());
            host.Run("scheduler", () => c.Resolve<IScheduler>().Start(), () => c.Resolve<IScheduler>().Stop());
            // Each hosted service is started and stopped synchronously. It is named by its type
            // name, so two services of one type share a name for IsStarted.
            foreach (var hosted in c.Resolve<IEnumerable<IHostedService>>())
                host.Run(hosted.GetType().Name, () => hosted.StartAsync(CancellationToken.None).GetAwaiter().GetResult(),
                    () => hosted.StopAsync(CancellationToken.None).GetAwaiter().GetResult());
            host.Run("monitor watch", () => c.Resolve<IMonitorWatchService>().Start(), () => c.Resolve<IMonitorWatchService>().Stop());
            host.Run("web API", () => c.Resolve<IReporterWebService>().Start(), () => c.Resolve<IReporterWebService>().Stop());
            host.Run("Windows authentication", () => c.Resolve<IWinAuthService>().Start(), () => c.Resolve<IWinAuthService>().Stop());
            // This is written even when some parts failed to start.
            ServiceShared.WriteToEventLog($"{ServiceShared.EventSource} started", ServiceShared.EventLogId_Started);
            return host;
        }

        private void Run(string name, Action start, Action stop)
        {
            try
            {
                start();
                // The part is added only after start returns, so a part that failed is never
                // stopped.
                _started.Add((name, stop));
                Log.Info($"Started: {name}");
            }
            catch (Exception e)
            {
                Log.Error(e, $"Failed to start {name}");
                // GetBaseException gives the innermost message, which is the cause when the
                // failure is wrapped.
                ServiceShared.WriteToEventLog($"Failed to start {name}: {e.GetBaseException().Message}", EventLogEntryType.Error, ServiceShared.EventLogId_InternalError);
            }
        }

        /// <summary>
        /// This is true only for a part whose start succeeded.
        /// </summary>
        public bool IsStarted(string name) => _started.Exists(s => s.Name == name);

        public void Dispose()
        {
            for (int i = _started.Count - 1; i >= 0; i--)
            {
                try
                {
                    // A failing stop is logged, and the parts started before it are still stopped.
                    _started[i].Stop();
                }
                catch (Exception e)
                {
                    Log.Error(e, $"Failed to stop {_started[i].Name}");
                }
            }

            // The list is cleared so a second Dispose runs no stop action again.
            _started.Clear();
            // The container is disposed only after every part has been stopped.
            Container.Dispose();
            ServiceShared.WriteToEventLog($"{ServiceShared.EventSource} stopped", ServiceShared.EventLogId_Stopped);
        }
    }
}
