/*
 * Exposes a COM-visible collector that serves as the collector, its property bag and its database
 * storage target. Start checks the database through CollectorDbMigration, creates the REST client
 * once, starts the task pool and marks the collector Running. Stop and Terminate halt or dispose
 * the task pool and mark it Stopped. State changes raise CollectorStateChanged on the thread pool.
 * Connect validates a new SQL Server connection on a throwaway config before adopting it. Logging
 * setup is static and runs once per process under a lock.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Serilog;
using Serilog.Events;
using MelneRio.Collector.Interfaces;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Enums;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm;

[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
[ComSourceInterfaces(typeof(ICollectorEvents), typeof(IDatabaseStorageEvents))]
[Guid("E5877D21-B875-437E-A135-0EB8DC026373")]
public partial class VbmCollector : ICollector, IProperties, IDatabaseStorage, IDeploymentTarget
{
    /// <summary>
    /// Guards the one-time logger setup shared by all instances.
    /// </summary>
    private static readonly object Lock = new();
    /// <summary>
    /// One class pool of the model class descriptions is shared by every instance and is built on
    /// first access to ClassPool.
    /// </summary>
    private static readonly Lazy<ClassPool> LazyClassPool = new(() => new ClassPool(
        Models.VbmServiceInstance.ClassInfo,
        Models.VbmLicense.ClassInfo,
        Models.VbmOrganization.ClassInfo,
        Models.VbmGroup.ClassInfo,
        Models.VbmGroupMember.ClassInfo,
        Models.VbmUser.ClassInfo,
        Models.VbmTeam.ClassInfo,
        Models.VbmSite.ClassInfo,
        Models.VbmProxy.ClassInfo,
        Models.VbmProxyPool.ClassInfo,
        Models.VbmObjectStorageRepository.ClassInfo,
        Models.VbmBackupRepository.ClassInfo,
        Models.VbmJob.ClassInfo,
        Models.VbmCopyJob.ClassInfo, 
        Models.VbmJobSelectedItem.ClassInfo,
        Models.VbmJobSession.ClassInfo,
        Models.VbmJobSessionObject.ClassInfo,
        Models.VbmJobSessionLogItem.ClassInfo,
        Models.VbmLicensedUser.ClassInfo,
        Models.VbmRestorePoint.ClassInfo,
        Models.VbmRestorePointSite.ClassInfo,
        Models.VbmRestorePointTeam.ClassInfo,
        Models.VbmRestorePointUser.ClassInfo,
        Models.VbmRestorePointGroup.ClassInfo,
        Models.VbmRestoreSession.ClassInfo,
        Models.VbmRestoreSessionEvent.ClassInfo,
        Models.VbmHealthReport.ClassInfo,
        Models.VbmOrganizationSyncState.ClassInfo
    ));
    /// <summary>
    /// Set only inside the lock, after both log configurations are in place, so later calls return
    /// early.
    /// </summary>
    private static bool _loggerInitialized;

    /// <summary>
    /// Set by Connect, Disconnect and Stop without raising an event, since StorageStateChanged
    /// cannot be subscribed.
    /// </summary>
    private EDatabaseStorageState _databaseStorageState;

    internal ILogger Log { get; }

    public HostPool HostPool { get; }

    public UserPool UserPool { get; }

    public ClassPool ClassPool => LazyClassPool.Value;

    public TaskPool TaskPool { get; }

    public CollectorConfig Config { get; }

    internal TokenProvider TokenProvider { get; }

    internal RestClient RestClient { get; private set; }

    internal OrganizationManager OrganizationManager { get; }

    internal EventManager EventManager { get; }

    IHostPool ICollector.HostPool => HostPool;

    IUserPool ICollector.UserPool => UserPool;

    /// <summary>
    /// Reading this through ICollector throws, as does ConcurrencyGroupPool.
    /// </summary>
    IResourcePool ICollector.ResourcePool => throw new NotSupportedException();

    IClassPool ICollector.ClassPool => ClassPool;

    ITaskPool ICollector.TaskPool => TaskPool;

    IConcurrencyGroupPool ICollector.ConcurrencyGroupPool => throw new NotSupportedException();

    private ECollectorState _state;
    public ECollectorState State()
    {
        return _state;
    }
    /// <summary>
    /// Holds no cleanup; Terminate is what disposes the task pool.
    /// </summary>
    public void Dispose()
    {
    }
    /// <summary>
    /// The database check runs first, so if it fails the task pool is not started and the state
    /// stays as it was. The ??= keeps an existing REST client when Start follows a Stop. Errors are
    /// logged and rethrown.
    /// </summary>
    public void Start()
    {
        using var operation = Log.Operation();
        try
        {
            CollectorDbMigration.CheckDatabase(Config);
            RestClient ??= new RestClient(Config.NetSecPolicy, TokenProvider);
            TaskPool.Start();
            SetState(ECollectorState.Running);
        }
        catch (Exception ex)
        {
            Log.FunctionError(ex);
            throw;
        }
    }
    public void Stop()
    {
        using var operation = Log.Operation();
        try
        {
            // Stop marks storage Disconnected but keeps Config.DbConnectionString, unlike
            // IDatabaseStorage.Disconnect, so a later Start can check the same database again.
            TaskPool.Stop();
            SetState(ECollectorState.Stopped);
            _databaseStorageState = EDatabaseStorageState.Disconnected;
        }
        catch (Exception ex)
        {
            Log.FunctionError(ex);
            throw;
        }
    }
    public void Restart() => throw new NotSupportedException();
    public void Suspend() => throw new NotSupportedException();

    public void Terminate()
    {
        using var operation = Log.Operation();
        try
        {
            // Disposes the task pool rather than stopping it, so this path ends the collector's
            // task handling.
            TaskPool.Dispose();
            SetState(ECollectorState.Stopped);
        }
        catch (Exception ex)
        {
            Log.FunctionError(ex);
            throw;
        }
    }

    /// <summary>
    /// Setting the current state again returns early, so subscribers get no duplicate notice. The
    /// handler is copied to a local so an unsubscribe between the null check and the call cannot
    /// null it. The call runs on the thread pool so the caller is not blocked by handlers.
    /// </summary>
    private void SetState(ECollectorState state)
    {
        if (_state == state) return;

        Log.FunctionInfo($"State: '{state}'");

        _state = state;

        var stateChangedEvent = CollectorStateChanged;
        if (stateChangedEvent is not null)
            Task.Run(() => stateChangedEvent(state)).Forget(Log);
    }

    internal static void SetupLog()
    {
        lock (Lock)
        {
            if (_loggerInitialized) return;

            // Both log configurations use the same level and size rules from the overload below.
            SetupLog("Collector.Vbm", "Collector");
            SetupLog("SqlQuery", "SqlQuery");

            LogProvider.BindAssemblyToLog(typeof(VbmCollector).Assembly, "Collector.Vbm");
            LogProvider.LogStartInfo(LogProvider.GetLogger());

            _loggerInitialized = true;
        }
    }

    internal static void SetupLog(string logId, string logName)
    {
        // Only the file name is sanitized, so the id is used as given.
        ArgumentException.ThrowIfNullOrEmpty(logName);

        var logLevel = (LogEventLevel)MonitorServiceSettings.CollectorVbmLogLevel;
        // The L suffix keeps the product in long: 100 × 1024 × 1024 = 104857600 bytes at Verbose,
        // and 10485760 bytes at any other level.
        var sizeLimit = logLevel is LogEventLevel.Verbose ? 100L * 1024 * 1024 : 10L * 1024 * 1024;

        // Invalid file-name characters and '#' become '_', so "a#b" yields the file "a_b.log".
        var badChars = Path.GetInvalidFileNameChars().Concat("#".ToCharArray()).ToArray();
        logName = new string(logName.Select(c => badChars.Contains(c) ? '_' : c).ToArray());

        LogProvider.SetConfig(logId, c => c.MinimumLevel.Is(logLevel).WriteTo.RollingFile(Path.Combine(Constants.LogsDirectory, logName + ".log"), LogEventLevel.Verbose, sizeLimit, 10, 10));
    }

    #region Implementation of 'ICollector'

    public event CollectorStateDelegate? CollectorStateChanged;
    #endregion

    #region Implementation of 'IProperties'

    private Properties Properties { get; }

    /// <summary>
    /// Forwards reads and writes straight to the Properties store.
    /// </summary>
    object IProperties.this[string name]
    {
        get => Properties[name];
        set => Properties[name] = value;
    }

    IEnumerator IProperties.GetEnumerator()
    {
        return Properties.GetEnumerator();
    }

    #endregion

    #region Implementation of 'IDeploymentTarget'

    Guid IDeploymentTarget.Uid { get; }

    string IDeploymentTarget.Name { get; }

    EDeploymentTarget IDeploymentTarget.TargetType { get; }

    #endregion

    #region Implementation of 'IDatabaseStorage'

    EDatabaseStorageState IDatabaseStorage.State()
    {
        return _databaseStorageState;
    }

    /// <summary>
    /// Any attempt to subscribe or unsubscribe throws.
    /// </summary>
    event DatabaseStorageStateDelegate IDatabaseStorage.StorageStateChanged
    {
        add => throw new NotSupportedException();
        remove => throw new NotSupportedException();
    }

    /// <summary>
    /// Deployment is not offered, so every call throws.
    /// </summary>
    object IDeploymentTarget.Deploy(object resource, IDeploymentData data)
    {
        throw new NotSupportedException();
    }

    void IDatabaseStorage.Connect(string host, string instance, string db, bool sqlAuth, string user,
        string password, bool multiSubnetFailover, int encryptionMode, bool trustServerCertificate)
    {
        // The log line carries host, instance, database, user and the failover flag, but not the
        // password.
        using var operation =
            Log.Operation("IDatabaseStorage.Connect",
                $"'{host}\\{instance}' db:{db} sqlauth:{sqlAuth} user:'{user}' msf:{multiSubnetFailover}");
        // The provider type is set to MSSQL before the database check, which runs against that
        // provider.
        MelneRio.Collector.EF.ContextConfiguration.CollectorDbConfiguration.SetProviderType(MelneRio.Collector.EF.DbProviderType.MSSQL);
        // The trial config has its own empty Properties, so if CheckDatabase throws, the live
        // Config and the storage state stay as they were.
        var newConfig = new CollectorConfig(new Properties(), Log);
        newConfig.SetDbConnection(host, instance, db, sqlAuth, user, password, multiSubnetFailover, encryptionMode,
                trustServerCertificate);
        CollectorDbMigration.CheckDatabase(newConfig);

        // Only the connection string is copied, after the check succeeds, and the state becomes
        // Connected only then.
        Config.DbConnectionString = newConfig.DbConnectionString;
        _databaseStorageState = EDatabaseStorageState.Connected;
    }

    void IDatabaseStorage.Disconnect()
    {
        using var operation = Log.Operation("IDatabaseStorage.Disconnect");

        // Clearing the string means a later Start checks the database with no connection string
        // until Connect runs again.
        Config.DbConnectionString = null;
        _databaseStorageState = EDatabaseStorageState.Disconnected;
    }
    #endregion
}
