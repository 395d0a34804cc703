/*
 * Runs a periodic collection cycle on a long-running task and hands each result to subscribers of
 * the Updated event. Run and the stop methods move a lock-free internal state (stopped, starting,
 * running, stopping) with compare-and-swap, while a StateKeeper tracks the public ECollectionState
 * and raises StateChanged. Each cycle in update gets or creates a connection session and calls the
 * derived updateImpl, or initialUpdateImpl when the session has no last-run time for this Id. It
 * then fires Updated and either re-arms a one-shot timer for the rest of the interval or starts
 * the next cycle at once. A Context groups the cycle task, its cancellation source and the timer,
 * and cancelling that source is how stopping and listener removal end a cycle.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Timer = System.Timers.Timer;
using MelneRio.Collector;
using MelneRio.DataProvider.Api;

namespace Collector.EvteTo.Impl
{
    [ComSourceInterfaces(typeof(ICompositionEvents), typeof(ICollectionEvents))]
    public abstract class CollectionBase : ICollection, IDeploymentTarget, IComposition
    {
        /// <summary>
        /// Log category named after Name, so every message carries the host and collection type
        /// built in the constructor.
        /// </summary>
        protected readonly LogCategory m_Log;

        public
        ECollectionState State => m_State.Current;

        /// <summary>
        /// Holds the public state; every change goes through fireStateChangedNoThrow, which logs it
        /// and raises StateChanged.
        /// </summary>
        private StateKeeper m_State;

        public int Size => throw new NotImplementedException();
        public event RecordAddedDelegate? RecordAdded;
        public event RecordUpdatedDelegate? RecordUpdated;
        public event RecordRemovedDelegate? RecordRemoved;
        public event StateChangedDelegate? StateChanged;
        public event CollectingStartedDelegate? CollectingStarted;
        public event CollectingCompletedDelegate? CollectingCompleted;
        public event MigratedDelegate? Migrated;
        /// <summary>
        /// Removing the last handler cancels the current context's source, so the running cycle
        /// ends through its cancellation path; Run refuses to start without a handler.
        /// </summary>
        public event CompositionSetUpdatedDelegate? Updated
        {
            add => m_UpdatedDelegate += value;
            remove
            {
                m_UpdatedDelegate -= value;
                if (m_UpdatedDelegate is null)
                {
                    var context = m_Context;
                    if (context != null) ctsCancelNoThrow(context.Cts);
                }
            }
        }
        private CompositionSetUpdatedDelegate? m_UpdatedDelegate = null;

        #region Internal state logic
        /// <summary>
        /// Values of m_InternalState; transitions use Interlocked.CompareExchange so concurrent Run
        /// and Stop calls see a single winner.
        /// </summary>
        private const int InternalState_Stopped = 0;
        private const int InternalState_Starting = 1;
        private const int InternalState_Running = 2;
        private const int InternalState_Stopping = 3;


        private volatile int m_InternalState = InternalState_Stopped;
        /// <summary>
        /// Set to 1 while an update body runs; it keeps two cycles from overlapping and tells
        /// stopImpl whether it must leave the final Stopped transition to that cycle's finally
        /// block.
        /// </summary>
        private volatile int m_IsUpdating = 0;
        #endregion

        #region Run/Stop
        /// <summary>
        /// Per-run bundle of cycle task, cancellation source and scheduling timer; a new one is
        /// made when Run starts from Stopped, and Run while running reuses it.
        /// </summary>
        public class Context
        {
            public Task? Task { get; set; }
            public readonly CancellationTokenSource Cts = new();
            public readonly Timer TplTaskTimer = new();

            public Context()
            {
                // One-shot timer: each cycle's finally block re-arms it with the remaining
                // interval instead of letting it repeat.
                TplTaskTimer.AutoReset = false;
            }
        }
        /// <summary>
        /// Replaced on each start but not cleared on stop, so stop paths can still wait on the last
        /// cycle task.
        /// </summary>
        protected volatile Context? m_Context = null;
        private TaskScheduler m_TplTaskScheduler = TaskScheduler.Default;

        protected readonly ConnectionManager? m_Connection;

        /// <summary>
        /// With a connection, Name is "host:type" minus the word Collection, e.g. host srv1 and
        /// type EventCollection give "srv1:Event"; without one it is empty.
        /// </summary>
        public CollectionBase(Guid i_Id, ConnectionManager? i_Connection)
        {
            Id = i_Id;
            m_Connection = i_Connection;
            if (i_Connection != null)
                Name = string.Format("{0}:{1}", i_Connection.Task.HostImpl.Name, GetType().Name.Replace("Collection", ""));
            else
                Name = string.Empty;
            m_Log = new LogCategory(Name);
            m_State = new(ECollectionState.Initial, fireStateChangedNoThrow);
        }
        public Guid Id { get; private set; }

        public string Name { get; private set; }

        public Guid Class => throw new NotImplementedException();

        /// <summary>
        /// Starting from Stopped, a concurrent Starting call returns at once, Stopping spins until
        /// the stop ends and retries, and Running stops the timer and asks for an immediate cycle,
        /// which the update guard drops if one is already active.
        /// </summary>
        public void Run()
        {
            var prevInternalState = System.Threading.Interlocked.CompareExchange(ref m_InternalState, InternalState_Starting, InternalState_Stopped);
            switch (prevInternalState)
            {
                case InternalState_Stopped:
                    try
                    {
                        // Probes the listener with null data before any state changes, so a
                        // missing or failing handler makes Run throw while still stopped.
                        ensureListenerOk();
                        // Public state becomes Running here, while the internal state stays
                        // Starting until the first update swaps it to Running.
                        m_State.Set(ECollectionState.Running);
                        var context = new Context();
                        context.TplTaskTimer.Elapsed += TplTaskTimer_Elapsed;
                        m_Context = context;
                        runUpdateTask(context);
                    }
                    catch (Exception e)
                    {
                        m_Log.Error(e);
                        // Resetting to Stopped lets a later Run try again; the exception is
                        // rethrown to the caller.
                        m_InternalState = InternalState_Stopped;
                        m_State.Set(ECollectionState.Error, e.Message);
                        throw;
                    }
                    break;

                case InternalState_Starting:
                    return;

                case InternalState_Stopping:
                    SpinWait.SpinUntil(() => m_InternalState != InternalState_Stopping);
                    Run();
                    break;

                case InternalState_Running:
                    var ctx = m_Context;
                    if (ctx is null) break;
                    // Stopping the timer keeps a pending tick from starting another cycle right
                    // after the requested one.
                    ctx.TplTaskTimer.Stop();
                    runUpdateTask(ctx);
                    break;

                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Fires when the one-shot timer expires and starts the next cycle on the current context.
        /// </summary>
        private void TplTaskTimer_Elapsed(object? sender, System.Timers.ElapsedEventArgs e)
        {
            var context = m_Context;
            if (context is null) return;
            runUpdateTask(context);
        }

        /// <summary>
        /// Blocks until the cycle task finishes, then returns an already completed task.
        /// </summary>
        public Task Stop()
        {
            stopImpl(i_Sync: true);
            return Task.CompletedTask;
        }

        public void StopSync()
        {
            stopImpl(i_Sync: true);
        }

        /// <summary>
        /// Runs the blocking stop on a separate task so the caller can await it.
        /// </summary>
        public Task StopAsync()
        {
            return Task.Factory.StartNew(() => { StopSync(); });
        }

        /// <summary>
        /// Only a Running collection is moved to Stopping here; the other branches wait for a
        /// transition in progress or for the last task.
        /// </summary>
        private void stopImpl(bool i_Sync)
        {
            var prevInternalState = System.Threading.Interlocked.CompareExchange(ref m_InternalState, InternalState_Stopping, InternalState_Running);
            switch (prevInternalState)
            {
                case InternalState_Running:
                    {
                        m_State.Set(ECollectionState.Stopping);
                        var context = m_Context!;
                        context.TplTaskTimer.Stop();
                        context.Cts.Cancel();
                        // With no cycle in progress nobody else will finish the transition, so it
                        // is done here; otherwise the active update's finally block sets Stopped.
                        if (m_IsUpdating == 0)
                        {
                            m_InternalState = InternalState_Stopped;
                            m_State.Set(ECollectionState.Stopped);
                        }
                        if (i_Sync) m_Context?.Task?.Wait();
                        return;
                    }

                case InternalState_Starting:
                    // Waits until Starting ends, either by update swapping to Running or by a
                    // failed Run resetting to Stopped, then stops again.
                    SpinWait.SpinUntil(() => m_InternalState != prevInternalState);
                    Stop();
                    break;

                case InternalState_Stopped:
                case InternalState_Stopping:
                    if (i_Sync) m_Context?.Task?.Wait();
                    return;
            }
        }

        #endregion

        #region IDeploymentTarget
        /// <summary>
        /// Every IDeploymentTarget member is implemented explicitly and throws
        /// NotSupportedException.
        /// </summary>
        Guid IDeploymentTarget.Uid
        {
            get => throw new NotSupportedException();
        }
        string IDeploymentTarget.Name
        {
            get => throw new NotSupportedException();
        }
        EDeploymentTarget IDeploymentTarget.TargetType
        {
            get => throw new NotSupportedException();
        }
        object IDeploymentTarget.Deploy(object Resource, IDeploymentData data)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region IComposition
        public IKeys Keys
        {
            get => throw new NotImplementedException();
        }

        public IMethods GetMethods(IKey key)
        {
            throw new NotImplementedException();
        }

        public IFieldMethod GetStaticMethod(string method)
        {
            throw new NotSupportedException();
        }

        
        [DebuggerStepThrough]
        public void Migrate(string resource)
        {
            throw new NotImplementedException();
        }

        public void Reset(ECollectionResetOptions options)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns this collection itself whatever size is requested.
        /// </summary>
        public IComposition CreateComposition(int size)
        {
            return this;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            throw new NotImplementedException();
        }

        #endregion

        #region ICollection
        /// <summary>
        /// Same as Stop, so it blocks until the cycle task finishes.
        /// </summary>
        public void Close()
        {
            Stop();
        }

        public bool IsCollectingCycleUnified => true;
        #endregion


        /// <summary>
        /// Schedules update as a long-running task with the context as its state, then records the
        /// task in the context so stop paths can wait on it.
        /// </summary>
        private void runUpdateTask(Context io_Context)
        {
            try
            {
                // A token already cancelled starts no cycle and is reported here as a cancellation
                // (a task started with it would be Canceled later, on its own thread, unreported).
                if (io_Context.Cts.IsCancellationRequested) ctsThrowCancelled(io_Context.Cts);
                io_Context.Task = Task.Factory.StartNew(update, io_Context, io_Context.Cts.Token, TaskCreationOptions.LongRunning, m_TplTaskScheduler);
            }
            catch (Exception e)
            {
                m_Log.Error(e);
                // Cancellation means a stop or listener removal, so the collection becomes
                // Stopped; any other failure is reported as Error, and both are rethrown.
                if (e is OperationCanceledException) { m_InternalState = InternalState_Stopped; m_State.Set(ECollectionState.Stopped); }
                else m_State.Set(ECollectionState.Error, e.Message);
                throw;
            }
        }

        /// <summary>
        /// Time between cycle starts; zero or less makes each cycle start right after the previous
        /// one.
        /// </summary>
        protected abstract TimeSpan getUpdateIntervalNoThrow();

        /// <summary>
        /// When true, every failed or cancelled cycle logs out the shared connection session.
        /// </summary>
        protected abstract bool logoutIfAnyErrorOccured();

        /// <summary>
        /// Receives null when the collection was built without a connection manager.
        /// </summary>
        protected abstract ICompositionSet? updateImpl(ConnectionManager.Session? i_Session);

        /// <summary>
        /// Treats an exception as a disconnected client when its message contains either of two
        /// fixed code strings.
        /// </summary>
        private bool isClientDisconnectedError(Exception e)
        {
            return e.Message.Contains("0x800706BA") || e.Message.Contains("0x800706BE");
        }

        /// <summary>
        /// Handler exceptions are logged and swallowed, so a state change never fails the code that
        /// set it.
        /// </summary>
        private void fireStateChangedNoThrow(ECollectionState i_OldState, ECollectionState i_NewState, IStateDescription? i_UserData)
        {
            try
            {
                m_Log.Info(string.Format("State changed from {0} to {1}{2}", i_OldState, i_NewState, (i_UserData != null) ? ". Description: " + i_UserData.Description : string.Empty));
                StateChanged?.Invoke(this.Id, i_NewState, i_UserData);
            }
            catch (Exception e)
            {
                m_Log.Error(e);
            }
        }

        /// <summary>
        /// Null data is skipped. A disconnected-client failure drops every listener, cancels the
        /// cycle and throws a cancellation into update's cancellation path; other handler failures
        /// are only logged.
        /// </summary>
        private void fireUpdated(ICompositionSet? i_Data, CancellationTokenSource i_Cts)
        {
            if (i_Data is null) return;
            try
            {
                var sw = new Stopwatch();
                sw.Start();
                m_Log.Info("Executing handlers...");
                m_UpdatedDelegate!(Id, i_Data);
                m_Log.Info(string.Format("Handlers completed in {0}", sw.Elapsed));
            }
            catch (Exception e)
            {
                if (isClientDisconnectedError(e))
                {
                    m_Log.Error(e, "Failed to execute handlers: client disconneted");
                    m_UpdatedDelegate = null;
                    ctsCancelNoThrow(i_Cts);
                    ctsThrowCancelled(i_Cts);
                }
                else m_Log.Error(e, "Failed to execute handlers.");
            }
        }

        /// <summary>
        /// Calls the handler with null data as a probe; an exception from the handler propagates to
        /// the caller.
        /// </summary>
        private void ensureListenerOk()
        {
            if (m_UpdatedDelegate is null)
                throw new InvalidOperationException("Updated event is unset");

            m_UpdatedDelegate(Id, null);
        }

        private void ctsCancelNoThrow(CancellationTokenSource i_Cts)
        {
            try { i_Cts.Cancel(); }
            catch (Exception e)
            {
                m_Log.Error(e);
            }
        }

        /// <summary>
        /// Throws a cancellation for the token, cancelling it first if needed; the final plain
        /// throw covers a Cancel call that failed and was only logged.
        /// </summary>
        private void ctsThrowCancelled(CancellationTokenSource i_Cts)
        {
            i_Cts.Token.ThrowIfCancellationRequested();
            ctsCancelNoThrow(i_Cts);
            i_Cts.Token.ThrowIfCancellationRequested();
            throw new OperationCanceledException();
        }

        private void update(object? i_Context)
        {
            // Reentrancy guard: a second cycle returns before the try block, so it touches neither
            // state nor timer and the running cycle does the rescheduling.
            if (Interlocked.CompareExchange(ref m_IsUpdating, 1, 0) != 0) return;
            var io_Context = (Context)i_Context!;
            ConnectionManager.Session? session = null;
            var updateStart = DateTime.MinValue;
            // Read once per cycle and used by the finally block to schedule the next run.
            var updateInterval = getUpdateIntervalNoThrow();
            Exception? error = null;
            try
            {
                // The first cycle after Run swaps Starting to Running and later cycles find
                // Running; any other value means a stop came in, so the cycle cancels itself.
                var prevInternalState = Interlocked.CompareExchange(ref m_InternalState, InternalState_Running, InternalState_Starting);
                if (prevInternalState != InternalState_Starting && prevInternalState != InternalState_Running)
                {
                    io_Context.Cts.Cancel();
                    ctsThrowCancelled(io_Context.Cts);
                }
                if (this.m_Connection != null)
                {
                    session = m_Connection.GetOrCreateSession();
                }
                
                io_Context.Cts.Token.ThrowIfCancellationRequested();
                // An Error state is kept while fetching so the derived updateImpl can see that the
                // previous cycle failed.
                if (m_State.Current != ECollectionState.Error)
                    m_State.Set(ECollectionState.GettingUpdate);
                // Stays MinValue if the cycle fails before this point, in which case the finally
                // block treats elapsed time as zero.
                updateStart = DateTime.UtcNow;
                ICompositionSet? cset = null;
                if (session is not null)
                {
                    // A session with no last run for this Id, such as a new one after a logout,
                    // gets the initial update; the run time is recorded only when the fetch
                    // succeeds.
                    cset = session.GetLastRun(Id) == DateTime.MinValue ? initialUpdateImpl(session) : updateImpl(session);
                    session.SetLastRun(Id, updateStart);
                }
                else
                {
                    cset = updateImpl(null);
                }
                m_Log.Info($"Getting updates completed in {DateTime.UtcNow - updateStart}");
                // Checked again so a stop that arrived during the fetch keeps the data from being
                // delivered.
                io_Context.Cts.Token.ThrowIfCancellationRequested();
                m_State.Set(ECollectionState.Running);
                fireUpdated(cset, io_Context.Cts);
            }
            catch (OperationCanceledException)
            {
                // Returning still runs the finally block, which publishes Stopped and schedules
                // nothing.
                m_Log.Info("Update cancelled");
                if (logoutIfAnyErrorOccured())
                    m_Connection!.LogoutNoThrow();
                m_InternalState = InternalState_Stopped;
                return;
            }
            catch (Exception e)
            {
                m_Log.Error(e, "Update failed");
                error = e;
                // If no handler remains or the handler throws, the internal state becomes Stopped,
                // so the finally block schedules no further cycle.
                try { ensureListenerOk(); } catch { m_InternalState = InternalState_Stopped; }
                if (logoutIfAnyErrorOccured())
                {
                    if (m_Connection != null)
                        m_Connection.LogoutNoThrow();
                }
                else
                {
                    // Without the logout policy, a running collection tests the connection and
                    // logs out only if that test fails, so the next cycle builds a new session.
                    if (m_InternalState != InternalState_Stopped)
                    {
                        if (session != null)
                        {
                            try { session.Exec(x => ((IEvtetoService)x).EnsureConnected()); }
                            catch (Exception e1)
                            {
                                m_Log.Error(e1, "Connection test failed");
                                m_Connection!.LogoutNoThrow();
                            }
                        }
                    }
                }
            }
            finally
            {
                // Cleared first so the cycle started below can pass the reentrancy guard.
                m_IsUpdating = 0;
                if (m_InternalState == InternalState_Stopped || m_InternalState == InternalState_Stopping)
                {
                    m_InternalState = InternalState_Stopped;
                    m_State.Set(ECollectionState.Stopped);
                }
                else if (m_InternalState == InternalState_Running)
                {
                    if (error != null) m_State.Set(ECollectionState.Error, error.Message);
                    try
                    {
                        // Example: interval 60 s and a 15 s cycle arm the timer for 45000 ms; a 70
                        // s cycle gives -10000, logs a warning and starts the next cycle at once.
                        var timeSinceStart = updateStart != DateTime.MinValue ? DateTime.UtcNow - updateStart : new TimeSpan(0);
                        var nextRunIn = updateInterval.TotalMilliseconds - timeSinceStart.TotalMilliseconds;
                        if (nextRunIn > 0)
                        {
                            io_Context.TplTaskTimer.Interval = nextRunIn;
                            io_Context.TplTaskTimer.Start();
                        }
                        else
                        {
                            // The warning is skipped for a zero interval, where an immediate next
                            // cycle is the intended behaviour.
                            if (updateInterval.Ticks > 0 && nextRunIn < 0)
                                m_Log.Warning($"The collection took more for {-nextRunIn} ms than collection interval ({updateInterval})");
                            io_Context.TplTaskTimer.Stop();
                            runUpdateTask(io_Context);
                        }
                    }
                    catch (Exception e1)
                    {
                        m_Log.Error(e1, "Failed to schedule new collection");
                        // A scheduling failure stops the collection; a cancellation is not
                        // reported as Error.
                        m_InternalState = InternalState_Stopped;
                        if (e1 is not OperationCanceledException) m_State.Set(ECollectionState.Error, e1.Message);
                    }
                }
            }
        }

        /// <summary>
        /// By default the first cycle on a session is the same as any other; overrides can prepare
        /// state before the regular update.
        /// </summary>
        protected virtual ICompositionSet? initialUpdateImpl(ConnectionManager.Session i_Session)
        {
            return updateImpl(i_Session);
        }
    }
}
