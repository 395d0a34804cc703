/*
 * Runs one collector task: it loads the task's record from the collector database when
 * constructed, runs the collections a subclass supplies, and refreshes them on a periodic timer.
 * Run starts the collections and the timer. Each tick stamps last-use dates, calls the abstract
 * UpdateCollections, and folds the result into a collections state. UpdateState merges that state
 * with the task's own lifecycle state, and SetState saves any change and raises StateChanged. The
 * backup-server connector is built lazily from the host and user pools and the "ChannelSource"
 * property. Stop and Dispose halt the timer and stop the collections, and WorkingState keeps a
 * tick from overlapping another tick or disposal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Rest;
using Collector.ExtPlatform.Utils;
using Collector.ExtPlatform.VbrInfo;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.DataCollectionService.Interface.RestProxy;
using MelneRio.Collector;
using MelneRio.Collector.Foundation.Connector;
using Cyleno.StructuredLogging;
using Serilog.Core;
using ILogger = Serilog.ILogger;
using IConnector = MelneRio.Collector.Foundation.Connector.IConnector;
using ICollection = MelneRio.Collector.ICollection;

namespace Collector.ExtPlatform.ComModels {

    [ComSourceInterfaces(typeof(ITaskEvents))]
    public abstract class TaskBase : ITask, 
            IDeploymentTarget, IEnumerable, IProperties, IDisposable
    {
        /// <summary>
        /// Wraps a plain description string so it can be passed as the IStateDescription argument
        /// of StateChanged.
        /// </summary>
        private class StateDescriptionInst : IStateDescription {
            public string Description { get; }

            public StateDescriptionInst(string description)
            {
                this.Description = description;
            }
        }

        /// <summary>
        /// Integer flags (1 = set) so Dispose, Run and Stop can flip them atomically with
        /// Interlocked.CompareExchange.
        /// </summary>
        private int _disposed = 0;
        private int _running = 0;

        /// <summary>
        /// Lifecycle state driven by Run and Stop, kept separate from the collections' health so
        /// UpdateState can combine the two.
        /// </summary>
        private ETaskState _ownTaskState = ETaskState.Deployed;
        /// <summary>
        /// Result of the most recent UpdateCollections call, or of the failure handling in
        /// OnWorkTimer.
        /// </summary>
        private ECollectionState _collectionsState = ECollectionState.Idle;
        /// <summary>
        /// Last published combined state; SetState compares against it and its description to skip
        /// duplicate saves and events.
        /// </summary>
        private ETaskState _state = ETaskState.Deployed;

        /// <summary>
        /// Created with infinite due time and period, so it never fires until Run calls Change.
        /// </summary>
        private readonly Timer _workTimer;

        private string _collectionsStateDescription;
        private string _stateDescription;

        /// <summary>
        /// Decides whether a failed tick is reported as Limping (data was collected before) or
        /// Error.
        /// </summary>
        private bool _collectedAtLeastOnce;

        /// <summary>
        /// Token source of the tick in progress; guarded by _updateCancelSrcLock so Stop can cancel
        /// it while OnWorkTimer creates and disposes it.
        /// </summary>
        private CancellationTokenSource _updateCancelSrc;
        private readonly object _updateCancelSrcLock = new object();

        private readonly string _platformId;
        private readonly Guid _iTaskHostId;
        private Guid _iTaskUserId;

        private IConnector _vbrConnector;
        private VbrClient _vbrClient;

        private readonly MsLoggerFactory _msLoggerFactory;
        /// <summary>
        /// Optional limit shared across tasks; when null, ticks run without waiting for other
        /// tasks.
        /// </summary>
        private SemaphoreSlim _globalTaskParallelSemaphore;

        internal bool Running => _running == 1;
        internal bool Disposed => _disposed == 1;

        /// <summary>
        /// Starts signaled. A tick takes it with a non-blocking WaitOne(0) and sets it again in its
        /// finally block, so overlapping ticks return at once and Dispose can block until a running
        /// tick ends.
        /// </summary>
        protected AutoResetEvent WorkingState { get; } = new AutoResetEvent(true);

        protected abstract ICollection<ComCollectionBase> Collections { get; }

        protected abstract Task<(ECollectionState, string)> UpdateCollections(CancellationToken cancel);

        protected ILogger Log { get; private set; }
        protected string Name { get; }
        public string HostName { get; }
        protected CollectorExtPlatform Collector { get; }
        protected CollectorConfig Config { get; }
        /// <summary>
        /// Created on first access from the connector and the platform id loaded in the
        /// constructor.
        /// </summary>
        public VbrClient VbrClient => _vbrClient ?? (_vbrClient = new VbrClient(VbrConnector, _platformId, Log));

        public IConnector VbrConnector
        {
            // Built on first get, using the host and user pools keyed by the ids read from the
            // database and the stored "ChannelSource" value; later ChannelSource changes reach an
            // existing connector through the property indexer.
            get => _vbrConnector ??
                   (_vbrConnector = ConnectorFactory.CreateConnector(Collector.HostPool[_iTaskHostId],
                       Collector.UserPool[_iTaskUserId],
                       _properties["ChannelSource"], secPolicy: null, logger: Log));
            set => _vbrConnector = value;
        }

        public RestTokenProvider RestTokenProvider { get; }

        public event TaskStateDelegate StateChanged;
        public event CollectionAddedDelegate CollectionAdded;
        public event CollectionRemovedDelegate CollectionRemoved;

        public Guid Id { get; }
        Guid ITask.Host => _iTaskHostId;
        Guid ITask.User => _iTaskUserId;

        protected string StateDescription => _stateDescription;
        protected ETaskState State => _state;

        ETaskState ITask.State => State;

        private readonly Properties _properties = new Properties();

        internal string InfrastructureId { get; }

        /// <summary>
        /// Throws KeyNotFoundException when the database has no record for taskId; the record's
        /// state is reset to Deployed with an empty description, matching the initial field values.
        /// </summary>
        protected TaskBase(Guid taskId, CollectorExtPlatform collector, CollectorConfig config) {
            this.Id = taskId;
            this.Name = this.GetType().Name;
            this.Collector = collector;
            this.Config = config;

            // The timer passes this instance as its state; the callback casts it back and hands
            // the returned task to Forget with the instance's log.
            this._workTimer = new Timer(inst => OnWorkTimer((TaskBase)inst).Forget(((TaskBase)inst).Log), this,
                Timeout.Infinite, Timeout.Infinite);

            // A generic logger is used here because the host-specific log only exists once the
            // task record has been read.
            using var dbCtx = new CollectorDbContext(config, LogProvider.GetLogger(null, null));
            try
            {
                var t = dbCtx.Tasks
                    .Include(t => t.Host)
                    .Include(t => t.User)
                    .FirstOrDefault(t => (t.TaskId == taskId))
                    ?? throw new KeyNotFoundException($"Task [{taskId}] not found");
                this.HostName = t.Host?.Name;

                // Log is assigned first because the Operation scope, the logger factory and
                // RestTokenProvider all depend on it.
                this.Log = this.GetLogForHost(t);
                this._msLoggerFactory = new MsLoggerFactory(this.Log);

                using var _ = this.Log.Operation("Init " + this.Name);
                // Given a factory rather than a client, so VbrClient (and the connector under it)
                // is only created when a token is first requested.
                this.RestTokenProvider = 
                    new RestTokenProvider(() => this.VbrClient, this.Log);
                this._platformId = t.PlatformId;
                this._iTaskHostId = t.HostId;
                this._iTaskUserId = t.UserId;
                this.InfrastructureId = t.InfrastructureId;

                t.State = ETaskState.Deployed;
                t.StateDescription = string.Empty;

                dbCtx.Update(t);
                dbCtx.SaveChanges();

                _.FinishOperationText = $"Loaded {t.TaskName} Id: [{t.TaskId}]";
            }
            catch (Exception e) {
                (this.Log ?? LogProvider.GetLogger(null, null)).Error(e);
                throw;
            }
        }

        public void SetGlobalTaskSemaphore(SemaphoreSlim taskSemaphore)
        {
            this._globalTaskParallelSemaphore = taskSemaphore;
        }

        public async Task<IRestConnector>
            MakeRestConnector(IEnumerable<RestHeader> headers = null)
        {
            // Platform service info is fetched first because both the remote proxy and the
            // connector need it.
            var psInfo = 
                await this.VbrClient.GetPlatformServiceInfoAsync();

            IRestProxy proxy;
            // Uses the remote proxy when the connector exposes a collection service; otherwise a
            // shared in-process proxy with a Microsoft logger adapted from the Serilog log.
            if (this.VbrConnector.CollectionService != null)
                proxy = new RemoteRestProxy
                    (this.Config, psInfo, this.VbrConnector.CollectionService, this.Log);
            else 
                proxy = new SharedRestProxy
                    (new Logger<SharedRestProxy>(this._msLoggerFactory));

            return new RestConnector(proxy, true, this.RestTokenProvider, this.Config, psInfo, headers, this.Log);
        }

        /// <summary>
        /// Static and given the instance explicitly so the timer callback, ForceUpdate and this
        /// method all share one code path.
        /// </summary>
        private static async Task OnWorkTimer(TaskBase thisInst) {
            using var _ = thisInst.Log.Operation($"OnTimer {thisInst.Name} Id:{thisInst.Id}", Serilog.Events.LogEventLevel.Information);
            // ReSharper disable once MethodHasAsyncOverload
            if ((thisInst.Disposed) || !thisInst.WorkingState.WaitOne(0))
                return;

            // Reached only when the task is not disposed and WorkingState was free.
            CancellationTokenSource cts = new CancellationTokenSource();
            // Published under the lock so Stop can cancel this tick's work.
            lock (thisInst._updateCancelSrcLock)
                thisInst._updateCancelSrc = cts;

            // Records whether the shared semaphore was acquired, so finally releases only what
            // this tick took.
            bool taskLocked = false;
            try {
                if (thisInst._globalTaskParallelSemaphore != null) {
                    // Tries without waiting first; only when the semaphore is busy does it log a
                    // waiting operation and block, cancellably, until a slot frees.
                    if (!await thisInst._globalTaskParallelSemaphore.WaitAsync(0, cts.Token)) {
                        using var __ = thisInst.Log.Operation(null, null, "Waiting for parallel tasks to complete");
                        await thisInst._globalTaskParallelSemaphore.WaitAsync(cts.Token);

                    }
                    taskLocked = true;
                }

                {
                    try {
                        await using var ctx = new CollectorDbContext(thisInst.Config, thisInst.Log);
                        {
                            var t = ctx.Tasks.Include(t => t.Host).Include(t => t.User).First(t => t.TaskId == thisInst.Id);
                            // Today's date at midnight. The host is compared by date only, but the
                            // user and task values are compared in full, so a task stamped with a
                            // full time by Run or SetState is rewritten to midnight on the next
                            // tick.
                            var n = DateTimeOffset.Now.Date;
                            if (t.Host.LastUseTime.Date != n) {
                                t.Host.LastUseTime = n;
                                ctx.Update(t.Host);
                            }
                            if (t.User.LastUseTime != n) {
                                t.User.LastUseTime = n;
                                ctx.Update(t.User);
                            }
                            if (t.LastUseTime != n) {
                                t.LastUseTime = n;
                                ctx.Update(t);
                            }

                            await ctx.SaveChangesAsync(cts.Token);
                        }
                    } catch (Exception e) {
                        // A failed date update does not stop the tick: the record is looked up
                        // again, and the original exception is rethrown to the outer catch only
                        // when the task cannot be loaded with its host and user.
                        thisInst.Log.FunctionError(e.Message);

                        await using var ctx = new CollectorDbContext(thisInst.Config, thisInst.Log);
                        {
                            // This lookup without includes only logs; the next one, with Host and
                            // User, decides whether to rethrow.
                            if (ctx.Tasks.FirstOrDefault(t => t.TaskId == thisInst.Id) is null)
                                thisInst.Log.FunctionError("Failed to find task record in DB.");

                            if (ctx.Tasks.Include(t => t.Host).Include(t => t.User).FirstOrDefault(t => t.TaskId == thisInst.Id) is null) {
                                thisInst.Log.FunctionError("Failed to find task record in DB .");
                                throw;
                            }
                        }

                        thisInst.Log.FunctionInfo("Task found in DB");
                    }

                    (thisInst._collectionsState, thisInst._collectionsStateDescription) =
                        await thisInst.UpdateCollections(cts.Token);

                    // Only a result that is neither Error nor Limping counts as a successful
                    // collection.
                    if ((thisInst._collectionsState != ECollectionState.Error) &&
                        (thisInst._collectionsState != ECollectionState.Limping) &&
                        (thisInst._collectedAtLeastOnce == false))
                        thisInst._collectedAtLeastOnce = true;
                }
            }
            catch (Exception e) {
                // Any failure, including cancellation from Stop or a rethrow from the date update,
                // is turned into a collections state here.
                string errorDescription = e.GetNormalMessage();
                if (e is SmallException se)
                    thisInst.Log.FunctionError(se.Message);
                else
                    thisInst.Log.FunctionError(e);
                // With prior data and a state that is not Error or Limping, the result is Limping;
                // otherwise Error. For example, after one successful tick a first failure gives
                // Limping, and a second consecutive failure gives Error.
                thisInst._collectionsState =
                    (thisInst._collectedAtLeastOnce && (thisInst._collectionsState != ECollectionState.Error)
                                                    && (thisInst._collectionsState != ECollectionState.Limping)
                        ? ECollectionState.Limping
                        : ECollectionState.Error);
                thisInst._collectionsStateDescription = errorDescription;

                // Every collection is marked failed with the same description.
                foreach (var collection in thisInst.Collections)
                    collection.SetFailState(errorDescription);
            }
            finally {
                // Disposed and cleared under the same lock Stop uses, so Stop never cancels a
                // disposed source.
                lock (thisInst._updateCancelSrcLock) {
                    thisInst.Log.SuppressException(() => thisInst._updateCancelSrc.Dispose());
                    thisInst._updateCancelSrc = null;
                }

                // State is published before WorkingState is set, so Dispose, which waits on
                // WorkingState, sees the final state of this tick.
                thisInst.Log.SuppressException(() => thisInst.UpdateState());
                thisInst.Log.SuppressException(() => thisInst.WorkingState.Set());
                if (taskLocked && thisInst._globalTaskParallelSemaphore != null)
                    thisInst._globalTaskParallelSemaphore.Release();
            }
        }

        /// <summary>
        /// Runs a tick on the thread pool outside the timer; it is skipped when a tick is already
        /// running or the task is disposed, but does not check Running.
        /// </summary>
        public void ForceUpdate() {
            this.Log.FunctionInfo();
            Task.Run(async () => await OnWorkTimer(this)).Forget(this.Log);
        }

        /// <summary>
        /// Always throws NotSupportedException after logging it.
        /// </summary>
        public virtual ICollection Deploy(string resource) {
            try {
                throw new NotSupportedException();
            } catch (Exception e) {
                this.Log.FunctionError(e);
                throw;
            }
        }

        /// <summary>
        /// Always throws NotSupportedException after logging it.
        /// </summary>
        public void Remove(Guid id) {
            try {
                throw new NotSupportedException();
            } catch (Exception e) {
                this.Log.FunctionError(e);
                throw;
            }
        }

        /// <summary>
        /// Returns the previous user id. The pool lookup comes before the field change, so an
        /// unknown user leaves the task untouched; once it passes, the database and connector keep
        /// the new user even if the credential check below throws.
        /// </summary>
        public Guid SwitchUser(Guid userId) {
            using var _ = this.Log.Operation($"User Id: '{userId}'");
            try {
                this.ThrowIfDisposed();

                Guid prevId = this._iTaskUserId;
                var u = this.Collector.UserPool[userId];
                this._iTaskUserId = userId;

                using (var ctx = new CollectorDbContext(this.Config, this.Log))
                {
                    var t = ctx.Tasks.First(t => (t.TaskId == this.Id));
                    t.UserId = userId;
                    ctx.Update(t);
                    ctx.SaveChanges();
                }
                this.VbrConnector.User = u;
                // Blocks on the async check; a false result is reported as
                // UnauthorizedAccessException.
                if (!this.VbrClient.TryUpdateAsync().Result)
                    throw new UnauthorizedAccessException("Unable to access backup server with specified credentials");

                _.FinishOperationText = $"User[{userId}]: '{u.Name}'";
                return prevId;
            }
            catch (Exception e) {
                this.Log.Error(e);
                throw;
            }
        }

        /// <summary>
        /// Only the first call after construction or Stop proceeds; the CompareExchange from 0 to 1
        /// makes later calls return at once.
        /// </summary>
        public virtual void Run(object serviceController) {
            using var _ = this.Log.Operation();
            try {
                this.ThrowIfDisposed();

                if (Interlocked.CompareExchange(ref this._running, 1, 0) != 0)
                    return;

                if (serviceController != null)
                    ((IProperties)this)["ChannelSource"] = serviceController;

                using (var ctx = new CollectorDbContext(this.Config, this.Log))
                {
                    var t = ctx.Tasks.First(t => (t.TaskId == this.Id));
                    // On the first run the platform name and URL are filled in from the backup
                    // server, which creates the client and connector if needed.
                    if (string.IsNullOrWhiteSpace(t.PlatformName)) {
                        var psInfo = this.VbrClient.PlatformServiceInfo;
                        t.PlatformName = psInfo.Name;
                        t.PlatformUrl = psInfo.Url.OriginalString;
                    }
                    t.LastUseTime = DateTimeOffset.Now;

                    ctx.Update(t);
                    ctx.SaveChanges();

                    var startInfo = new StartInfo(false) {
                        ("TaskId", t.TaskId.ToString()),
                        ("TaskName", t.TaskName),
                        ("TaskType", this.GetType().Name),
                        ("Host", t.Host?.Name) };
                    LogProvider.LogStartInfo(this.Log, startInfo);
                }

                // Each collection is started on its own; a failure is logged and skips only that
                // collection, whose state events are then not subscribed.
                foreach (ComCollectionBase collection in this.Collections)
                    this.Log.SuppressException($"Failed to run collection {collection.Name}",
                        () => {
                            collection.Run();
                            collection.StateChanged += this.OnCollectionStateChanged;
                    }
                    );

                // Due time 0 starts the first tick immediately, then one every
                // CollectionsCheckIntervalMsec.
                this._workTimer.Change(0L, this.Config.CollectionsCheckIntervalMsec);

                // Active is only the own state; UpdateState still reports Error or Limping when
                // the collections are unhealthy.
                this._ownTaskState = ETaskState.Active;
                this.UpdateState();
            }
            catch (Exception e) {
                this.Log.Error(e);
                throw;
            }
        }

        /// <summary>
        /// Only proceeds if Run had set the running flag. It publishes Stopping, halts the timer,
        /// cancels the current tick and the client, then stops each running collection.
        /// </summary>
        public virtual void Stop() {
            using var _ = this.Log.Operation();
            try {
                this.ThrowIfDisposed();

                if (Interlocked.CompareExchange(ref this._running, 0, 1) != 1)
                    return;

                this._ownTaskState = ETaskState.Stopping;
                this.UpdateState();

                this._workTimer.Change(Timeout.Infinite, Timeout.Infinite);

                lock (this._updateCancelSrcLock)
                    this._updateCancelSrc?.Cancel();
                this.VbrClient?.Cancel();

                foreach (ComCollectionBase collection in this.Collections) {
                    if (!collection.Running) continue;
                    try {
                        // Unsubscribed before stopping, so a collection's own shutdown events do
                        // not trigger task state updates.
                        collection.StateChanged -= this.OnCollectionStateChanged;
                        collection.Stop();
                    }
                    catch (Exception e) {
                        this.Log.FunctionError(e, "Failed to stop collection " + collection?.Name);
                    }
                }

                // Stopped takes priority over every collection state in UpdateState.
                this._ownTaskState = ETaskState.Stopped;
                this.UpdateState();
            }
            catch (Exception e) {
                this.Log.FunctionError(e);
                throw;
            }
        }

        #region IDeploymentTarget

        string IDeploymentTarget.Name => this.Name;

        public EDeploymentTarget TargetType => EDeploymentTarget.InfrastructureTask;

        public object Deploy(object resource, IDeploymentData data)
            => throw new NotSupportedException();

        #endregion

        #region IEnumerable

        public IEnumerator GetEnumerator() => this.Collections.GetEnumerator();

        #endregion

        #region IDeployable

        public Guid Uid => this.Id;

        #endregion

        /// <summary>
        /// Setting "ChannelSource" also forwards the value to an existing connector; with no
        /// connector yet, it is read when one is built.
        /// </summary>
        object IProperties.this[string name] {
            get => this._properties[name];
            set {
                this._properties[name] = value;
                if (name == "ChannelSource")
                    this._vbrConnector?.ResetServiceController(value);
            }
        }

        IEnumerator IProperties.GetEnumerator() => this._properties.GetEnumerator();

        /// <summary>
        /// Runs once, guarded by the disposed flag. It stops the timer and collections, then waits
        /// on WorkingState so a running tick finishes before the timer, the event and the
        /// collections are disposed.
        /// </summary>
        public virtual void Dispose()
        {
            if (Interlocked.CompareExchange(ref this._disposed, 1, 0) != 0)
                return;

            this.Log.FunctionInfo("");
            this._workTimer.Change(-1, -1);
            foreach (var collection in Collections)
                this.Log.SuppressException($"Failed to stop collection {collection.Name}", () => collection.Stop());
            this.WorkingState.WaitOne();
            this.Log.SuppressException(this._workTimer.Dispose);
            this.Log.SuppressException(this.WorkingState.Dispose);

            foreach (ComCollectionBase collection in Collections)
                this.Log.SuppressException(() => (collection as IDisposable)?.Dispose());

            // The logger is replaced by Logger.None before the old one is disposed, so later log
            // calls do not reach a disposed sink.
            var disposable = this.Log as IDisposable;
            this.Log = Logger.None;
            if (disposable != null)
                this.Log.SuppressException(() => disposable.Dispose());
            this.Log.SuppressException(() => this._msLoggerFactory.Dispose());
        }

        /// <summary>
        /// The calling member's name is logged with the ObjectDisposedException to show which entry
        /// point was used after disposal.
        /// </summary>
        protected void ThrowIfDisposed([System.Runtime.CompilerServices.CallerMemberName] string caller = null)
        {
            if (this._disposed != 0) {
                var e = new ObjectDisposedException(GetType().Name);
                this.Log.FunctionError(e, caller);
                throw e;
            }
        }

        /// <summary>
        /// Any collection state change triggers a full recalculation; the event arguments are not
        /// used.
        /// </summary>
        private void OnCollectionStateChanged(Guid id, ECollectionState state, IStateDescription description)
            => this.UpdateState();

        /// <summary>
        /// Priority order: own Stopped, then collections Error, then collections Limping, else the
        /// own state. For example, own Active with collections Limping publishes Limping with the
        /// collections' description.
        /// </summary>
        private void UpdateState()
        {
            if (this._ownTaskState == ETaskState.Stopped) {
                this.Log.Verbose("ownTaskState=Stopped");
                this.SetState(ETaskState.Stopped, string.Empty);
            }
            else if (this._collectionsState == ECollectionState.Error) {
                this.Log.Verbose("collectionsState=Error");
                this.SetState(ETaskState.Error, this._collectionsStateDescription);
            }
            else if (this._collectionsState == ECollectionState.Limping) {
                this.Log.Verbose("collectionsState=Limping");
                this.SetState(ETaskState.Limping, this._collectionsStateDescription);
            }
            else {
                this.Log.Verbose($"ownTaskState={this._ownTaskState}");
                this.SetState(this._ownTaskState, string.Empty);
            }
        }

        /// <summary>
        /// A repeat of the current state with a description differing only in case is logged but
        /// not saved or raised.
        /// </summary>
        protected void SetState(ETaskState state, string description)
        {
            if ((this._state == state) &&
                (string.Equals(this._stateDescription, description, StringComparison.InvariantCultureIgnoreCase))) {
                this.Log.Info($"Task State: '{state}' {description}");
                return;
            }

            this.Log.Info($"Task State changed: '{state}' {description}");
            // A database failure is logged, and the in-memory state is still updated and the event
            // still raised.
            using (var ctx = new CollectorDbContext(this.Config, this.Log)) {
                try {
                    DbTask t = ctx.Tasks.FirstOrDefault(c => c.TaskId == this.Id);
                    if (t != null) {
                        t.State = state;
                        t.StateDescription = description;
                        t.LastUseTime = DateTimeOffset.Now;
                        ctx.Tasks.Update(t);
                        ctx.SaveChanges();
                    }
                }
                catch (Exception e) {
                    this.Log.Error(e);
                }
            }

            this._state = state;
            this._stateDescription = description;
            // Raised on the thread pool, so subscribers do not run on the caller's thread.
            Task.Run(() =>
                this.StateChanged?.Invoke(this.Id, state, new StateDescriptionInst(description))).Forget(this.Log);
        }

        private ILogger GetLogForHost(DbTask dbTask) {
            var hostName = dbTask.Host?.Name;
            // Derives a short log name from the type name. For example, InfrastructureTopologyTask
            // becomes InfrTopl, giving Prefix.InfrTopl plus .host and .infrastructure id when
            // those are present.
            var cp = this.GetType().Name.Replace("Task", "").Replace("Infrastructure", "Infr")
                .Replace("Topology", "Topl");
            var log = this.Config.LogNamePrefix + "." + cp;
            if (!string.IsNullOrEmpty(hostName))
                log += "." + hostName;
            if (!string.IsNullOrEmpty(dbTask.InfrastructureId))
                log += "." + dbTask.InfrastructureId;

            LogsConfig.SetupLog(log, log, this.Config.LogLevel);
            return LogProvider.GetLogger(this.GetType().Name, log);
        }

        /// <summary>
        /// True for "localhost" in any case, or when any address the name resolves to is loopback;
        /// a DNS failure counts as not local.
        /// </summary>
        private static bool IsLocalhost(string host) {
            if (string.Equals(host, "localhost", StringComparison.InvariantCultureIgnoreCase))
                return true;

            try { return Dns.GetHostAddresses(host).Any(IPAddress.IsLoopback); }
            catch (Exception) { return false; }
        }
    }
}
