using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Backup.Settings;
using MelneRio.Collector.EF;
using MelneRio.Collector.EF.ContextConfiguration;
using MelneRio.Collector.EF.Full.FullContextMigrator;
using MelneRio.Collector.Logging;
using MelneRio.Collector.Settings;
using MelneRio.NetSec;

namespace MelneRio.Collector;

/// <summary>
/// The collector engine's root, made for a native host (COM): one per process (Instance), which the engine's classes
/// reach for the database connection, the storage manager, the pools and the settings. The host connects the
/// database storage (a SQLite file with Connect(dataSource) on a worker agent, SQL Server with the other Connect;
/// both bring the database to the latest migration), sets properties and starts it. Its pools: the hosts and users
/// (stored in the database), the resources (a resource file's classes, collections and tasks; its classes are the
/// class pool), the tasks (task resources deployed for a host and a user, whose WMI collections keep their records in
/// the database) and the concurrency groups.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("0450FAC3-675E-4166-B215-FF802FCAE9D9")]
[ComSourceInterfaces(typeof(ICollectorEvents))]
public class Collector : ICollector, IDatabaseStorage, IProperties, ICollectorSettings
{
    private readonly Dictionary<string, object> _Properties = new(StringComparer.InvariantCultureIgnoreCase);
    private readonly Lazy<Flesh.ConcurrencyGroupPool> _ConcurrencyGroupPool = new(() => new Flesh.ConcurrencyGroupPool());
    private readonly Lazy<Flesh.HostPool> _HostPool = new(() => new Flesh.HostPool());
    private readonly Lazy<Flesh.UserPool> _UserPool = new(() => new Flesh.UserPool());
    private readonly Foundation.Facade.ClassPool _ClassPool = new();
    private readonly Lazy<Flesh.ResourcePool> _ResourcePool;
    private readonly Lazy<Foundation.Facade.TaskPool> _TaskPool;
    private readonly List<ITask> _Suspended = new();
    private readonly object _Guard = new();
    private CancellationTokenSource _Stop;
    private ECollectorState _State = ECollectorState.Initial;
    private EDatabaseStorageState _StorageState = EDatabaseStorageState.Disconnected;

    /// <summary>
    /// The collector of this process: the one created last.
    /// </summary>
    public static Collector Instance { get; private set; }

    public Collector()
        : this(null)
    {
    }

    public Collector(ILogger logger)
    {
        if (logger != null)
            CollectorLog.Instance.Logger = logger;
        _ResourcePool = new(() => new Flesh.ResourcePool(_ClassPool));
        _TaskPool = new(() =>
        {
            var pool = new Foundation.Facade.TaskPool { Policy = new Flesh.TaskPoolPolicy(_ResourcePool.Value) };
            // A task taken out of the pool stops and leaves the database.
            pool.ItemRemoved += task => ((Flesh.CollectionTask)task).Dismiss().GetAwaiter().GetResult();
            return pool;
        });
        Instance = this;
    }

    public string ConnectionString { get; private set; }

    internal Storage.Manager StorageManager { get; private set; }

    /// <summary>
    /// The Apus runtime of this collector, made and started on first use: its catalog deploys the host pool's
    /// hosts. It writes its logs where LogSettingsManager says, which the host sets first (021 does).
    /// </summary>
    internal Foundation.Apus.Local.Collector ApusCollector => _Apus.Value;

    private readonly Lazy<Foundation.Apus.Local.Collector> _Apus = new(() =>
    {
        var apus = new Foundation.Apus.Local.Collector(TaskScheduler.Default);
        apus.Start().GetAwaiter().GetResult();
        return apus;
    });

    #region ICollector

    public IHostPool HostPool => _HostPool.Value;
    public IUserPool UserPool => _UserPool.Value;
    public IResourcePool ResourcePool => _ResourcePool.Value;
    public ITaskPool TaskPool => _TaskPool.Value;
    public IClassPool ClassPool => _ClassPool;
    public IConcurrencyGroupPool ConcurrencyGroupPool => _ConcurrencyGroupPool.Value;

    public event CollectorStateDelegate CollectorStateChanged;

    public ECollectorState State() => _State;

    /// <summary>
    /// Starts the storage of a connected database; without one the collector cannot run.
    /// </summary>
    public void Start()
    {
        lock (_Guard)
        {
            if (_StorageState != EDatabaseStorageState.Connected)
                throw new InvalidOperationException("The database storage is not connected.");
            if (_State == ECollectorState.Running)
                return;
            _Stop = new CancellationTokenSource();
            StorageManager.Start(_Stop.Token);
        }
        SetState(ECollectorState.Running);
        // The tasks that Stop stopped run again.
        lock (_Suspended)
        {
            foreach (var task in _Suspended)
                task.Run(null);
            _Suspended.Clear();
        }
    }

    /// <summary>
    /// Stops the running tasks and cancels the storage's queries under way; Start runs both again.
    /// </summary>
    public void Stop()
    {
        if (_TaskPool.IsValueCreated)
        {
            lock (_Suspended)
            {
                foreach (var task in _TaskPool.Value.Where(task => task.State == ETaskState.Running))
                {
                    task.Stop();
                    _Suspended.Add(task);
                }
            }
        }
        lock (_Guard)
        {
            _Stop?.Cancel();
            _Stop = null;
        }
        SetState(ECollectorState.Stopped);
    }

    public void Restart()
    {
        Stop();
        Start();
    }

    public void Suspend()
    {
        Stop();
        SetState(ECollectorState.Suspended);
    }

    public void Terminate()
    {
        Stop();
        Disconnect();
        if (_Apus.IsValueCreated && _Apus.Value.State == Foundation.Apus.CollectorState.Started)
            _Apus.Value.Stop().GetAwaiter().GetResult();
    }

    public void Dispose() => Terminate();

    private void SetState(ECollectorState state)
    {
        if (_State == state)
            return;
        _State = state;
        CollectorLog.Instance.WriteInfo($"Collector state: '{state}'");
        CollectorStateChanged?.Invoke(state);
    }

    #endregion

    #region IDatabaseStorage

    public event DatabaseStorageStateDelegate StorageStateChanged;

    Guid IDeploymentTarget.Uid => Guid.Empty;
    string IDeploymentTarget.Name => nameof(IDatabaseStorage);
    EDeploymentTarget IDeploymentTarget.TargetType => EDeploymentTarget.DatabaseStorage;
    object IDeploymentTarget.Deploy(object resource, IDeploymentData data) => throw new NotSupportedException();

    /// <summary>
    /// A SQLite database in the file dataSource (created if missing), or, given a whole connection string (as the data
    /// collection service, 021, passes it), the database of the provider set in CollectorDbConfiguration.
    /// </summary>
    public void Connect(string dataSource)
    {
        if (dataSource.Contains('='))
            Connect(CollectorDbConfiguration.ProviderType, dataSource);
        else
            Connect(DbProviderType.SQLite, new SqliteConnectionStringBuilder { DataSource = dataSource }.ToString());
    }

    /// <summary>
    /// A SQL Server database: host[\instance], Windows or SQL authentication, multi-subnet failover, encryption mode
    /// 0 (optional), 1 (mandatory) or 2 (strict).
    /// </summary>
    public void Connect(string host, string instance, string db, bool sqlAuth, string user, string password, bool msf, int encryptionMode, bool trustServerCertificate)
    {
        var builder = new SqlConnectionStringBuilder
        {
            DataSource = string.IsNullOrEmpty(instance) ? host : host + "\\" + instance,
            InitialCatalog = db,
            IntegratedSecurity = !sqlAuth,
            MultipleActiveResultSets = true,
            MultiSubnetFailover = msf,
            TrustServerCertificate = trustServerCertificate,
        };
        switch (encryptionMode)
        {
            case 0: builder.Encrypt = SqlConnectionEncryptOption.Optional; break;
            case 1: builder.Encrypt = SqlConnectionEncryptOption.Mandatory; break;
            case 2: builder.Encrypt = SqlConnectionEncryptOption.Strict; break;
        }
        if (sqlAuth)
        {
            builder.UserID = user;
            builder.Password = password;
        }
        Connect(DbProviderType.MSSQL, builder.ConnectionString);
    }

    private void Connect(DbProviderType provider, string connectionString)
    {
        CollectorDbConfiguration.SetProviderType(provider);
        Migrator.MigrateAsync(connectionString, CollectorLog.Instance.Logger).GetAwaiter().GetResult();
        lock (_Guard)
        {
            ConnectionString = connectionString;
            StorageManager = new Storage.Manager(connectionString, null, StorageConcurrency, StorageLoggingExecutionProfiling);
            _StorageState = EDatabaseStorageState.Connected;
        }
        StorageStateChanged?.Invoke(EDatabaseStorageState.Connected);
    }

    public void Disconnect()
    {
        lock (_Guard)
        {
            if (_StorageState == EDatabaseStorageState.Disconnected)
                return;
            _Stop?.Cancel();
            StorageManager = null;
            ConnectionString = null;
            _StorageState = EDatabaseStorageState.Disconnected;
        }
        StorageStateChanged?.Invoke(EDatabaseStorageState.Disconnected);
    }

    EDatabaseStorageState IDatabaseStorage.State() => _StorageState;

    #endregion

    #region IProperties

    /// <summary>
    /// The collector's settings by name ("collector:storage:concurrency", ...); an unset name reads as null.
    /// </summary>
    public object this[string name]
    {
        get { lock (_Properties) return _Properties.TryGetValue(name, out var value) ? value : null; }
        set { lock (_Properties) _Properties[name] = value; }
    }

    IEnumerator IProperties.GetEnumerator()
    {
        lock (_Properties) return new List<KeyValuePair<string, object>>(_Properties).GetEnumerator();
    }

    private T Setting<T>(string name, T fallback)
    {
        var value = this[name];
        return value == null ? fallback : (T)Convert.ChangeType(value, typeof(T));
    }

    #endregion

    #region ICollectorSettings

    public T GetContext<T>(int? attempts = null, int? timeout = null, Func<Exception, int, bool> exception = null, string connection = null) where T : DbContext
    {
        for (var attempt = 1; ; ++attempt)
        {
            try
            {
                return (T)Activator.CreateInstance(typeof(T), connection ?? ConnectionString, timeout);
            }
            catch (Exception e) when (attempt < (attempts ?? 1) && (exception?.Invoke(e, attempt) ?? true))
            {
            }
        }
    }

    public R ExecuteQuery<T, R>(Func<T, R> query, T ctx = null, int? ctx_attempts = null, int? ctx_timeout = null, Func<Exception, int, bool> ctx_exception = null, string connection = null, int? attempts = null, int? timeout = null, Func<Exception, int, bool> exception = null) where T : DbContext
    {
        var context = ctx ?? GetContext<T>(ctx_attempts, ctx_timeout, ctx_exception, connection);
        try
        {
            if (timeout.HasValue)
                context.Database.SetCommandTimeout(timeout);
            for (var attempt = 1; ; ++attempt)
            {
                try
                {
                    return query(context);
                }
                catch (Exception e) when (attempt < (attempts ?? 1) && (exception?.Invoke(e, attempt) ?? true))
                {
                }
            }
        }
        finally
        {
            // A context from the caller stays the caller's to dispose.
            if (ctx == null)
                context.Dispose();
        }
    }

    // Settings that no property sets keep these values.
    public TaskScheduler ALMScheduler => null;
    public int WMITimeout => 0;
    public EManagementReconnect WMIReconnect => EManagementReconnect.Default;
    public int WMIReconnectAttempts => 0;
    public INetSecPolicy NetSecPolicy => null;
    public ISettings Backup => null;

    public long DumpRequestsThresholdMs => Setting("collector:log:requests:threshold", 0L);
    public int WmiStrobeInterval => Setting("collector:wmi:strobe:interval", -1);
    public bool SingleCollectionControl => Setting("collector:source:vbr:scc", false);
    public int RuntimeServicesBeat => Setting("collector:scheduler:runtime:beat", 0);
    public uint RequestsQuotaPerHost => Setting("collector:connection:quota:@host", 0u);
    public uint ResponsesQuotaPerHost => Setting("collector:response:limit", 0u);
    public int StorageConnectionTimeout => Setting("collector:storage:connection:timeout", 0);
    public int StorageConnectionRetryCount => Setting("collector:storage:connection:retry.count", 0);
    public bool StorageLiveTuning => Setting("collector:storage:livetuning", false);
    public int StorageConcurrency => Setting("collector:storage:concurrency", 0);
    public bool StorageLoggingExecutionProfiling => Setting("collector:storage:logging:execution:profiling", false);
    public int StorageConnectionLoadBalanceTimeout => Setting("collector:storage:connection:load.balance.timeout", 0);
    public int StorageConnectionRetryInterval => Setting("collector:storage:connection:retry.interval", 0);
    public int StorageConnectionMaxPoolSize => Setting("collector:storage:connection:max.pool.size", 0);
    public int StorageConnectionMinPoolSize => Setting("collector:storage:connection:min.pool.size", 0);
    public int BackupSecondLag => Setting("collector:scheduler:vbr:second:lag", 0);
    public int BackupDelayLength => Setting("collector:scheduler:vbr:delay:length", 0);

    #endregion
}
