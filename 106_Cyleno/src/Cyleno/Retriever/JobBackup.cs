/*
 * Waits until a monitoring client reports that a backup server host has been collected. It then
 * notifies that client of report changes when the infrastructure has changed. WaitForMonitor finds
 * the host over gRPC by name and host type and polls its collection status every 20 seconds.
 * Polling stops when the status is nonzero, when the status cannot be read, or when the configured
 * timeout passes. Status reads are cached in two fields for 10 seconds. Apart from an unsupported
 * root type, failures become progress warnings or log entries, and Run continues to its final
 * progress step.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using DBCommon;
using DBPrivate;
using Utilities;
using Cyleno.Reporter.GrpcShared;
using SelvoVio;
using Cyleno.Reporter.Shared.Infos.Hosts;
using Cyleno.Retriever.TaskThreads.EnumeratingThread;
using Cyleno.Retriever.Utils;
using Cyleno.StructuredLogging;

namespace Cyleno.Retriever
{
    internal class JobBackup
    {
        /// <summary>
        /// Lifetime of the cached status. It is shorter than the 20-second sleep in the wait loop,
        /// so in that loop every poll after the first still queries the client.
        /// </summary>
        private static readonly TimeSpan MonitorCollectionStatusUpdateInterval = TimeSpan.FromSeconds(10);
        private readonly GrpcReportServiceClient _grpcClient;
        private readonly BackupContainer _container;
        private readonly ETProgress _progress;

        private DateTime _hostCollectionStatusLastUpdate;
        private int? _hostCollectionStatus;

        public JobBackup(ETProgress progress, BackupContainer cont, GrpcReportServiceClient grpcClient)
        {
            _grpcClient = grpcClient;
            _progress = progress ?? throw new ArgumentNullException(nameof(progress));
            _container = cont ?? throw new ArgumentNullException(nameof(cont));
            // MinValue makes the first elapsed check huge, and the status starts as null, so the
            // first call always queries.
            _hostCollectionStatusLastUpdate = DateTime.MinValue;
        }

        private static Serilog.ILogger Log => Cyleno.StructuredLogging.LogProvider.GetLogger();

        public void Run()
        {
            // The product name only feeds the progress messages, which move progress to 50 and
            // then to 100.
            var productName = _container.RootType == Utilities.BackupRootType.Vbm ? "Cyleno Backup for Microsoft 365" : "Cyleno Backup & Replication";

            _progress.IncrementTaskProgress($"Retrieving {productName} data", 50);
            WaitForMonitor(_container);
            _progress.SetSessionStatus(SessionStatus.Processing);
            SendReportsChanged();
            _progress.IncrementTaskProgress($"Finished collecting {productName} data", 100);
        }

        private void WaitForMonitor(BackupContainer container)
        {
            HostType hostType;
            string hostName;

            // This switch sits outside the try block, so an unsupported root type throws out of
            // Run instead of becoming a warning. Calderex and Hyperv both map to VBR.
            switch (_container.RootType)
            {
                case Utilities.BackupRootType.Calderex:
                    hostType = HostType.VBR;
                    break;
                case Utilities.BackupRootType.Hyperv:
                    hostType = HostType.VBR;
                    break;
                case Utilities.BackupRootType.Vbm:
                    hostType = HostType.VB365;
                    break;
                default:
                    throw new InvalidOperationException($"Invalid task container root type: {_container.RootType}");
            }

            try
            {
                hostName = container.Host;
                var infrastructure = GetHostInfrastructure(container.RootType);

                var time = ReporterSettings.WaitForMonitorTimeout.ToTimeSpan();
                var minutesAllowed = time.TotalMinutes;

                Log.Info($"ReporterRegistrySettings.WaitForMonitorTimeout: {minutesAllowed}");
                Log.Info("Host name: " + hostName + ";");

                // A host matches only when its name matches case-insensitively and its type equals
                // the host type chosen above.
                var host = _grpcClient.GetHosts(infrastructure).FirstOrDefault(h => h.Name.Equals(hostName, StringComparison.OrdinalIgnoreCase) && h.Type == hostType);

                if (host == null)
                {
                    var msg = $"Host \"{hostName}\" does not exist in Cyleno ONE Client.";
                    _progress.IncrementTaskProgressWarning(msg);
                    Log.Warn(msg);
                    return;
                }

                var sw = Stopwatch.StartNew();
                while (true)
                {
                    var status = IsHostCollectedByMonitor(host.HostId);

                    // A null status ends the wait with a warning, a nonzero status means the host
                    // has been collected, and zero means keep waiting.
                    if (!status.HasValue)
                    {
                        _progress.IncrementTaskProgressWarning("Failed to get data collection status");
                        Log.Warn("Failed to get data collection status");
                        break;
                    }
                    if (status != 0)
                    {
                        Log.Info($"Host \"{hostName}\" status true.");
                        break;
                    }
                    // The timeout is checked only after a status read. A 30-minute limit can
                    // therefore be exceeded by up to one 20-second sleep plus one status call.
                    if (sw.Elapsed > time)
                    {
                        var msg = $"Backup data collection has exceeded the maximum allowed timeout ({minutesAllowed} minutes).";
                        _progress.IncrementTaskProgressWarning(msg);
                        Log.Warn(msg); 
                        break;
                    }

                    Log.Info($"Host \"{hostName}\" status false. Waiting...");
                    Thread.Sleep(TimeSpan.FromSeconds(20));
                }

                sw.Stop();
            }
            catch (Exception ex)
            {
                Log.Warn(ex);
                _progress.IncrementTaskProgressWarning(ex.Message);
            }
        }

        /// <summary>
        /// Errors from the send are logged as errors. Errors from the change check itself fall to
        /// the outer catch and are logged as warnings.
        /// </summary>
        private void SendReportsChanged()
        {
            try
            {
                if (InfrastructureChangesCache.IsInfrastructuresChanged())
                {
                    try
                    {
                        Log.Info("Send Reports Changed...");
                        _grpcClient.SendReportsChanged();
                        Log.Info("SendReportsChanged complete.");
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "Unable to send report changes");
                    }
                }
                else
                {
                    Log.Info("Infrastructures has not changed.");
                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex.Message);
            }
        }

        /// <summary>
        /// Returns the cached status when it holds a value and is under 10 seconds old; otherwise
        /// it queries the client and restamps the time. For example, a call 4 seconds after the
        /// last query returns the cached value.
        /// </summary>
        private int? IsHostCollectedByMonitor(long hostId)
        {
            Log.Info("[ETStaticMonitorAccessor] Last Backup collected status was retrieved at: " + _hostCollectionStatusLastUpdate.ToString("s"));
            var elapsed = DateTime.Now - _hostCollectionStatusLastUpdate;
            // Skip collecting new data from client, until defined time elapsed.
            if (elapsed < MonitorCollectionStatusUpdateInterval && _hostCollectionStatus.HasValue) 
            {
                Log.Info($"[ETStaticMonitorAccessor] Last Backup collected was not retrieved. " +
                         $"Elapsed (seconds): {elapsed.TotalSeconds}");
                return _hostCollectionStatus;
            }

            _hostCollectionStatus = _grpcClient.IsHostCollectedByMonitor(hostId);
            _hostCollectionStatusLastUpdate = DateTime.Now;

            return _hostCollectionStatus;
        }

        /// <summary>
        /// Maps the root type to the infrastructure argument for GetHosts, with Calderex and Hyperv
        /// sharing one value. Any other type throws, which WaitForMonitor's catch turns into a
        /// warning.
        /// </summary>
        private static int GetHostInfrastructure(Utilities.BackupRootType rootType)
        {
            switch (rootType)
            {
                case Utilities.BackupRootType.Calderex:
                case Utilities.BackupRootType.Hyperv:
                    return 4;
                case Utilities.BackupRootType.Vbm:
                    return 6;
                default:
                    throw new ArgumentOutOfRangeException(nameof(rootType));
            }
        }
    }
}
