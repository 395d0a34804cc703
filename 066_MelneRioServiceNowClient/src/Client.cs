/*
 * Turns COM calls into blocking runs of asynchronous jobs. Init first tears down any earlier state
 * through Destroy. It then builds and logs the client options and creates a dependency-injection
 * container, whose client goes to a new adapter. The adapter and the aggregator both receive the
 * one AlarmsManager this object holds for its whole life. Every other call reaches them through
 * the Adapter and Aggregator properties, so any call made before Init or after Destroy throws
 * InvalidOperationException. RunCancellable links a native wait handle to a CancellationToken for
 * the two long jobs.
 */
using System.Runtime.InteropServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32.SafeHandles;
using Serilog;
using MelneRio.NetSec;
using MelneRio.ServiceNow.Client.ClientResponses;
using MelneRio.ServiceNow.Client.Impl;
using SelvoVio;
using Cyleno.ServiceNow.Client;
using Cyleno.StructuredLogging;

namespace MelneRio.ServiceNow.Client;

/// <summary>
/// The COM entry of the integration. Init builds the ServiceNow client (Cyleno.ServiceNow.Client) from the
/// settings: the instance URL, Basic authentication with the configured user, the server certificate checked
/// by a NetSecPolicy that also trusts the certificates stored in the database. The other calls run the
/// adapter's and the aggregator's jobs to the end (COM callers wait); a cancel wait handle, when given,
/// cancels the job once it is signalled.
/// </summary>
[ComVisible(true)]
[Guid("3F0C7A52-8E21-4D6B-9A37-5C1D2E8B6F40")]
[ClassInterface(ClassInterfaceType.None)]
public class Client : IClient
{
    /// <summary>
    /// Static, so every Client instance logs through the same logger.
    /// </summary>
    private static readonly ILogger Log = LogProvider.GetLogger(null, "Cyleno.ServiceNow.Client");

    /// <summary>
    /// Neither Init nor Destroy replaces this, so alarms kept here outlive re-initialisation, and
    /// GetAlarmsManager returns the same object each time.
    /// </summary>
    private readonly AlarmsManager _alarmsManager = new AlarmsManager();
    private ServiceProvider? _services;
    private SNowAdapter? _adapter;
    private AlarmsAggregator? _aggregator;

    public void Init(ISettings settings)
    {
        LoggerConfigurator.SetupLog();
        // Running Destroy first means a second Init disposes the earlier adapter and container
        // instead of leaving them alive.
        Destroy();

        var netSecPolicy = new NetSecPolicy();
        // The cache is reloaded before the policy's validator is handed to the options, so the
        // client checks certificates against it.
        netSecPolicy.TryReloadCache();
        // A null password is replaced with an empty string before it is converted to a secure
        // string.
        var options = new SNowClientOptions
        {
            DetailedLogging = CommonSettings.DetailedLogging,
            InstanceUrl = settings.InstanceUrl,
            InstanceBasicCredentials = new SNowBasicCredentials { Login = settings.Username, Password = (settings.Password ?? "").ToSecureString() },
            ServerCertificateValidationCallback = netSecPolicy.ServerCertificateValidator,
            CheckCertificateRevocationList = MonitorServiceSettings.CheckServiceNowCertificateRevocation
        };
        // Each public property of the options is written as Name: value, with every value passed
        // through LoggerConfigurator.ConvertValue.
        Log.Information("ServiceNow client options: {Options}", string.Join(", ", options.GetType().GetProperties()
            .Select(p => $"{p.Name}: {LoggerConfigurator.ConvertValue(p, options)}")));

        // The container owns the client that the adapter receives, so it is kept in a field for
        // Destroy to dispose.
        _services = new ServiceCollection().AddServiceNowClient(options, Log).BuildServiceProvider();
        _adapter = new SNowAdapter(_services.GetRequiredService<ISNowClient>(), settings, _alarmsManager, new SNowSessionStore());
        _aggregator = new AlarmsAggregator(_alarmsManager, settings);
    }

    public void Destroy()
    {
        // The adapter is disposed before the container that supplied its client, and the
        // aggregator is only dropped. The null-conditional calls make Destroy do nothing before
        // Init or when repeated.
        _adapter?.Dispose();
        _services?.Dispose();
        _adapter = null;
        _aggregator = null;
        _services = null;
    }

    public IAlarmsManager GetAlarmsManager() => _alarmsManager;

    /// <summary>
    /// GetAwaiter().GetResult() blocks the COM caller's thread and rethrows the job's own exception
    /// rather than an AggregateException.
    /// </summary>
    public ITestConnectionResponse TestConnection() => Adapter.TestConnectionSafe().GetAwaiter().GetResult();

    public ITestIntegrationResponse TestIntegration() => Adapter.TestIntegrationSafe(
        MonitorServiceSettings.ServiceNowTestTicketSubject, null, MonitorServiceSettings.ServiceNowTestTicketResolveDescription,
        MonitorServiceSettings.ServiceNowTestTicketCause, MonitorServiceSettings.ServiceNowTestTicketKnowledge).GetAwaiter().GetResult();

    public IVoidResponse SaveAlarmActions(IAlarmActions alarmActions, IntPtr cancelWaitHandle) =>
        RunCancellable(cancelWaitHandle, cancel => Aggregator.SaveAlarmEventsToDb(alarmActions.Actions, cancel));

    public ISynchronizeResponse Synchronize(IntPtr cancelWaitHandle) =>
        RunCancellable(cancelWaitHandle, cancel => Adapter.SynchronizeIncidents(cancel));

    public IVoidResponse CreateCaller() => Adapter.CreateCaller().GetAwaiter().GetResult();

    public IVoidResponse CreateAssignmentGroup() => Adapter.CreateAssignmentGroup().GetAwaiter().GetResult();

    public void RemoveAlarmDbIncidents(long removedAlarmId) => Aggregator.ForgetAlarmIncidents(removedAlarmId).GetAwaiter().GetResult();

    public ILoadImpactAndUrgencyLabelsResponse LoadImpactAndUrgencyLabels() => Adapter.LoadImpactAndUrgencyLabels().GetAwaiter().GetResult();

    /// <summary>
    /// Null before Init and after Destroy, which turns such calls into InvalidOperationException.
    /// </summary>
    private SNowAdapter Adapter => _adapter ?? throw new InvalidOperationException("The client is not initialized");

    private AlarmsAggregator Aggregator => _aggregator ?? throw new InvalidOperationException("The client is not initialized");

    private static T RunCancellable<T>(IntPtr cancelWaitHandle, Func<CancellationToken, Task<T>> job)
    {
        using var cts = new CancellationTokenSource();
        // Passing false for ownsHandle means disposing this wrapper leaves the caller's native
        // handle open. A zero handle means no wrapper, so the token is never cancelled.
        using var waitHandle = cancelWaitHandle == IntPtr.Zero ? null : new EventWaitHandle(false, EventResetMode.ManualReset) { SafeWaitHandle = new SafeWaitHandle(cancelWaitHandle, false) };
        // executeOnlyOnce is true and there is no timeout, so a signal cancels the token at most
        // once.
        var registration = waitHandle == null ? null : ThreadPool.RegisterWaitForSingleObject(waitHandle, (_, _) => cts.Cancel(), null, Timeout.Infinite, true);
        try
        {
            return job(cts.Token).GetAwaiter().GetResult();
        }
        finally
        {
            // Unregistering runs before the using declarations dispose the token source and the
            // wrapper, so a late signal does not reach a disposed source.
            registration?.Unregister(null);
        }
    }
}
