/*
 * Implements a COM-visible collector component that also acts as database storage, deployment
 * target and property bag. Start checks the database, starts the task pool and moves the state to
 * Running. Stop and Terminate stop or dispose the task pool and move the state to Stopped. Every
 * state change is reported through an event raised on the thread pool. Database connection happens
 * in IDatabaseStorage.Connect, which validates the new settings on a throwaway config before
 * copying the connection string into the live one. Operations the component does not offer throw
 * NotSupportedException, and each lifecycle method logs failures before rethrowing them.
 */
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Pools;
using Collector.ExtPlatform.Rest;
using Collector.ExtPlatform.Utils;
using Microsoft.Data.SqlClient;
using Serilog;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading.Tasks;
using MelneRio.Collector;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("61317210-F7E9-4B56-B7AA-A354457503D4")]
    [ComSourceInterfaces(typeof(ICollectorEvents))]
    public partial class CollectorExtPlatform : ICollector, IDatabaseStorage, IDeploymentTarget, IProperties
    {
        /// <summary>
        /// Built lazily, so log setup runs on the first Log access.
        /// </summary>
        private readonly Lazy<ILogger> _lazyLogger;
        private EDatabaseStorageState _databaseStorageState;

        private ILogger Log => _lazyLogger.Value;

        public CollectorConfig Config { get; }
        public TaskPool TaskPool { get; }
        public HostPool HostPool { get; }
        public UserPool UserPool { get; }

        IHostPool ICollector.HostPool => HostPool;
        IUserPool ICollector.UserPool => UserPool;
        /// <summary>
        /// ResourcePool and ConcurrencyGroupPool are not offered; reading either throws
        /// NotSupportedException.
        /// </summary>
        IResourcePool ICollector.ResourcePool => throw new NotSupportedException();
        ITaskPool ICollector.TaskPool => TaskPool;
        IClassPool ICollector.ClassPool => ClassPool;
        public IConcurrencyGroupPool ConcurrencyGroupPool => throw new NotSupportedException();

        #region Class pool

        /// <summary>
        /// Static, so one class pool is built on first access and shared by every instance in the
        /// process.
        /// </summary>
        static readonly Lazy<ClassPool> LazyClassPool = new Lazy<ClassPool>(() =>
            new ClassPool(
                AboutInfo.ClassInfo,
                ExpApiVersion.ClassInfo,
                ExpInfrastructure.ClassInfo,
                ExpView.ClassInfo,
                ExpViewNode.ClassInfo,
                ExpVm.ClassInfo,
                ExpDatabase.ClassInfo,
                ExpFileshare.ClassInfo,
                ExpRepository.ClassInfo,
                ExpPolicy.ClassInfo,
                ExpPolicySession.ClassInfo,
                ExpVmPolicySession.ClassInfo,
                ExpServer.ClassInfo,
                ExpAzureCosmosDatabase.ClassInfo,
                ExpGoogleCloudSpanner.ClassInfo,
                ExpAwsFsx.ClassInfo,
                ExpAwsRedshift.ClassInfo,
                ExpAwsRedshiftServerless.ClassInfo,
                ExpAwsDynamoDatabase.ClassInfo
            ));
        public static ClassPool ClassPool => LazyClassPool.Value;

        #endregion

        public void Dispose()
        {
        }

        #region Collector

        public event CollectorStateDelegate CollectorStateChanged;

        private ECollectorState _state;

        public ECollectorState State()
        {
            return _state;
        }

        public void Start()
        {
            using (Log.Operation())
            {
                try
                {
                    Log.Info($"Collector configuration:\r\n{Config}");
                    // Runs before TaskPool.Start, so a database check failure stops startup before
                    // any task runs. Reading ConnectionString throws when no connection string is
                    // configured. That exception also ends up in the catch below.
                    CollectorDbMigration.CheckDatabase(Config);
                    TaskPool.Start();
                    // A blank connection string leaves the storage state unchanged, even though
                    // the collector still reaches Running.
                    if (!string.IsNullOrWhiteSpace(Config.ConnectionString))
                        _databaseStorageState = EDatabaseStorageState.Connected;
                    SetState(ECollectorState.Running);
                }
                catch (Exception e)
                {
                    Log.FunctionError(e);
                    throw;
                }
            }
        }

        public void Stop()
        {
            using (Log.Operation())
            {
                try
                {
                    // Tasks are stopped before the state changes. The storage state is marked
                    // Disconnected, but the connection string stays in Config.
                    TaskPool.StopAllTasks();
                    SetState(ECollectorState.Stopped);
                    _databaseStorageState = EDatabaseStorageState.Disconnected;
                }
                catch (Exception e)
                {
                    Log.FunctionError(e);
                    throw;
                }
            }
        }

        public void Restart()
        {
            try
            {
                // Always throws, so the error is logged and rethrown to the caller.
                throw new NotSupportedException();
            }
            catch (Exception e)
            {
                Log.FunctionError(e);
                throw;
            }
        }

        public void Suspend()
        {
            try
            {
                throw new NotSupportedException();
            }
            catch (Exception e)
            {
                Log.FunctionError(e);
                throw;
            }
        }

        public void Terminate()
        {
            using (Log.Operation())
            {
                try
                {
                    // Disposes the task pool rather than only stopping tasks. The storage state is
                    // left as it was.
                    TaskPool.Dispose();
                    SetState(ECollectorState.Stopped);
                }
                catch (Exception e)
                {
                    Log.FunctionError(e);
                    throw;
                }
            }
        }

        private void SetState(ECollectorState state)
        {
            // Repeating the current state does nothing, so listeners see only real transitions.
            if (_state != state)
                try
                {
                    Log.FunctionInfo($"State: '{state}'");
                    _state = state;
                    // Each notification runs as its own thread-pool task, so a slow handler never
                    // blocks the caller. For the same reason, two quick changes may reach handlers
                    // in either order.
                    Task.Run(() => { CollectorStateChanged?.Invoke(state); }).Forget(Log);
                }
                catch (Exception e)
                {
                    Log.FunctionError(e);
                    throw;
                }
        }
        #endregion

        #region IProperties

        ComModels.Properties Properties { get; }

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

        #region IDeploymentTarget

        Guid IDeploymentTarget.Uid { get; }
        string IDeploymentTarget.Name { get; }
        EDeploymentTarget IDeploymentTarget.TargetType { get; }
        EDatabaseStorageState IDatabaseStorage.State() => _databaseStorageState;

        event DatabaseStorageStateDelegate IDatabaseStorage.StorageStateChanged
        {
            // Subscribing or unsubscribing throws, so storage state changes are only available by
            // polling State().
            add => throw new NotSupportedException();
            remove => throw new NotSupportedException();
        }

        object IDeploymentTarget.Deploy(object resource, IDeploymentData data)
        {
            throw new NotSupportedException();
        }

        void IDatabaseStorage.Connect(string host, string instance, string db, bool sqlauth, string user, string password, bool multiSubnetFailover, int encryptionMode, bool trustServerCertificate)
        {
            // The operation log shows host, database and user, but the password is not included.
            using (Log.Operation("IDatabaseStorage.Connect", $"'{host}\\{instance}' db:{db} sqlauth:{sqlauth} user:'{user}' msf:{multiSubnetFailover} encryptionMode:{encryptionMode} trustCert:{trustServerCertificate}"))
            {
                try
                {
                    // The new settings are validated on a fresh config with empty properties,
                    // leaving the live Config untouched. If the check throws, the previous
                    // connection string and storage state remain in effect.
                    var tempConfig = new CollectorConfig(new ComModels.Properties());
                    tempConfig.SetDbConnection(host, instance, db, sqlauth, user, password, multiSubnetFailover, encryptionMode, trustServerCertificate);
                    CollectorDbMigration.CheckDatabase(tempConfig);
                    Config.ConnectionString = tempConfig.ConnectionString;
                    _databaseStorageState = EDatabaseStorageState.Connected;
                }
                catch (Exception e)
                {
                    Log.FunctionError(e);
                    throw;
                }
            }
        }

        void IDatabaseStorage.Connect(string dataSource)
        {
            throw new NotSupportedException();
        }

        void IDatabaseStorage.Disconnect()
        {
            using (Log.Operation("IDatabaseStorage.Disconnect"))
            {
                // Clearing the field makes later ConnectionString reads fall back to the property
                // store. If that store has no value, the read throws.
                Config.ConnectionString = null;
                _databaseStorageState = EDatabaseStorageState.Disconnected;
            }
        }

        #endregion

        ILogger CreateLogger()
        {
            // Sets up the main logs with the configured name prefix and level before the logger is
            // requested.
            LogsConfig.SetupMainLogs(Config.LogNamePrefix, Config.LogLevel);
            return LogProvider.GetLogger(null, ConstantsExtPlatform.LogFileName, 1);
        }
    }
}
