/*
 * Runs a collector's lifecycle as a state machine over Created, Starting, Started, Stopping,
 * Stopped and Faulted, starting and stopping a catalog and an inventory in turn on a
 * caller-supplied task scheduler. Start and Stop read the current state under one lock and pick a
 * path: begin the work, join a pending task, or throw. A start can be cut short by the caller's
 * token or by a Stop request, and then falls into the stop path itself. Every real state change
 * raises a state-changed event and is logged with its duration. Catalog and Inventory can only be
 * read while the collector is Started.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using System.Threading;
using System.Threading.Tasks;

using MelneRio.Collector.Foundation.Apus.Local.Log;

namespace MelneRio.Collector.Foundation.Apus.Local
{
	public class Collector : Apus.Collector
	{
		private readonly Catalog            _Catalog;
		private readonly Inventory          _Inventory;
		/// <summary>
		/// Written only through ChangeState; Start and Stop read it under _StateGurad, but the
		/// State, Catalog and Inventory getters read it without the lock.
		/// </summary>
		private          CollectorState     _State;
        /// <summary>
        /// Both lists hold Catalog then Inventory, and start and stop walk them in that order; the
        /// first failure ends the walk.
        /// </summary>
        private readonly List<IStartable>   _Startables;
		private readonly List<IStoppable>   _Stoppables;
        private readonly Log.Log            _Log;

        /// <summary>
        /// Guards the state and the Starter_/Stopper_ fields; Monitor locks are reentrant, so the
        /// nested lock in _RealStop works when it is reached from code that already holds it.
        /// </summary>
        private readonly Object _StateGurad = new Object();

        /// <summary>
        /// Set while the lock is held and cleared under the lock when the start path, or the stop
        /// it falls into, finishes; Start and Stop join it while Starting or Stopping.
        /// </summary>
        private Task<CollectorState> Starter_;
        /// <summary>
        /// Created on first start and disposed and nulled only when a start falls into the stop
        /// path, so after a normal start and stop the same source is reused.
        /// </summary>
        private CancellationTokenSource StopSource_;
        /// <summary>
        /// Set only when Stop is called in the Started state.
        /// </summary>
        private Task<CollectorState> Stopper_;

        private void ChangeState(CollectorState state)
        {
            // Setting the current state again only logs a warning; no event is raised.
            if (state == _State)
            {
                void _LogSameState()
                {
                    _Log.Warn($"Attempt to change the state to the current one. ({_State})").Commit();
                }

                _LogSameState();

                return;
            }

            void _LogChanged(CollectorState previous, TimeSpan elapsed)
            {
                _Log.Info().Header($"State changed: '{previous}' > '{_State}'", elapsed).Commit();
            }

            void _LogFailed(CollectorState previous, CollectorState @new)
            {
                _Log.Error().Header($"Stated changed failed: '{previous}' > '{@new}'").Commit();
            }

            var watch = Stopwatch.StartNew();
            var orig = _State;

            // _State is assigned before the event is raised, so if a handler throws, the new state
            // stays in place; the error is logged and swallowed, and callers never see an
            // exception from here.
            try
            {
                try
                {
                    _State = state;

                    RaiseEvent(new CollectorStateChangedEvent(orig, _State));
                }
                finally
                {
                    watch.Stop();
                }

                _LogChanged(orig, watch.Elapsed);
            }
            catch
            {
                _LogFailed(orig, state);
            }
        }

        public override CollectorState State => _State;

        public override Catalog Catalog
        {
            get
            {
                if (_State != CollectorState.Started)
                {
                    throw new InvalidOperationException("The collector has not previously been started.");
                }

                return _Catalog;
            }
        }

        public override Inventory Inventory
        {
            get
            {
                if (_State != CollectorState.Started)
                {
                    throw new InvalidOperationException("The collector has not previously been started.");
                }

                return _Inventory;
            }
        }

        public override Task<CollectorState> Start() => Start(CancellationToken.None);

        public override Task<CollectorState> Start(CancellationToken cancellation)
        {
            // Stop path for a start that was cancelled; it skips parts already stopped and sets
            // Stopping, then Stopped or Faulted.
            Task<CollectorState> _RealStop()
            {
                lock (_StateGurad)
                {
                    ChangeState(CollectorState.Stopping);
                }

                // Nulling it makes the next start create a fresh source at _RealStart.
                StopSource_.Dispose();
                StopSource_ = null;

                return Task.Factory.StartNew
                (
                    async delegate()
                    {
                        foreach (var stopable in _Stoppables)
                        {
                            if (stopable.IsStopped) continue;

                            try
                            {
                                await stopable.Stop();
                            }
                            catch
                            {
                                // The first failing stoppable ends the loop, so the parts after it
                                // are left running and the state becomes Faulted.
                                lock (_StateGurad)
                                {
                                    Starter_ = null;

                                    ChangeState(CollectorState.Faulted);
                                }

                                return _State;
                            }
                        }

                        lock (_StateGurad)
                        {
                            Starter_ = null;

                            ChangeState(CollectorState.Stopped);
                        }

                        return _State;
                    },
                CancellationToken.None, TaskCreationOptions.None, Scheduler).Unwrap();
            }

            Task<CollectorState> _RealStart()
            {
                StopSource_ = StopSource_ ?? new CancellationTokenSource();

                // The linked token fires when either the caller's token or a Stop request
                // (StopSource_.Cancel) fires, and it is passed to each startable.
                var linked = CancellationTokenSource.CreateLinkedTokenSource(cancellation, StopSource_.Token);

                // _RealStart runs inside the lock taken at the state switch, so anyone who sees
                // Starting also sees Starter_ assigned.
                ChangeState(CollectorState.Starting);

                Starter_ = Task.Factory.StartNew
                (
                    async delegate ()
                    {
                        foreach (var startable in _Startables)
                        {
                            // Only the caller's token is checked between steps; a Stop request
                            // reaches the startables through linked.Token and comes back here as
                            // an OperationCanceledException.
                            if (cancellation.IsCancellationRequested)
                            {
                                linked.Dispose();

                                return await _RealStop();
                            }

                            try
                            {
                                await startable.Start(linked.Token);
                            }
                            catch (OperationCanceledException)
                            {
                                linked.Dispose();

                                return await _RealStop();
                            }
                            catch
                            {
                                // Any other failure sets Faulted without stopping the parts that
                                // had already started.
                                lock (_StateGurad)
                                {
                                    Starter_ = null;

                                    ChangeState(CollectorState.Faulted);
                                }

                                linked.Dispose();

                                return _State;
                            }
                        }

                        lock (_StateGurad)
                        {
                            Starter_ = null;

                            ChangeState(CollectorState.Started);
                        }

                        linked.Dispose();

                        return _State;
                    },
                    CancellationToken.None, TaskCreationOptions.None, Scheduler
                ).Unwrap();

                return Starter_;
            }

            lock (_StateGurad)
            {
                // Example: the first Start from Created runs _RealStart, and a second Start during
                // Starting gets a continuation that yields the same final state. That continuation
                // uses the second caller's token, so cancelling it does not affect the running
                // start.
                switch (_State)
                {
                    case CollectorState.Created:
                    case CollectorState.Stopped:
                        return _RealStart();

                    case CollectorState.Starting:
                        return Starter_.ContinueWith(starter => starter.Result, cancellation, TaskContinuationOptions.None, Scheduler);

                    case CollectorState.Stopping: throw new InvalidOperationException("Unable to start a collector that stopping.");
                    case CollectorState.Started:  throw new InvalidOperationException("Unable to start a collector that already started.");
                    case CollectorState.Faulted:  throw new InvalidOperationException("Unable to start a collector that faulted.");

                    default: throw new InvalidOperationException("Unable to start a collector that in undefined state.");
                }
            }
        }

        public override Task Stop () => Stop(CancellationToken.None);

        public override Task Stop(CancellationToken cancellation)
        {
            Task<CollectorState> _Stop()
            {
                ChangeState(CollectorState.Stopping);

                Stopper_ = Task.Factory.StartNew
                (
                    async delegate()
                    {
                        foreach (var stopable in _Stoppables)
                        {
                            try
                            {
                                await stopable.Stop();
                            }
                            catch
                            {
                                lock (_StateGurad)
                                {
                                    Stopper_ = null;

                                    ChangeState(CollectorState.Faulted);
                                }
                            
                                return _State;
                            }
                        }

                        lock (_StateGurad)
                        {
                            Stopper_ = null;

                            ChangeState(CollectorState.Stopped);
                        }
                    
                        return _State;
                    },
                CancellationToken.None, TaskCreationOptions.None, Scheduler).Unwrap();

                return Stopper_;
            }

            lock (_StateGurad)
            {
                switch (_State)
                {
                    case CollectorState.Created:  throw new InvalidOperationException("Unable to stop a just created collector.");
                    // When Stopping was entered from a cancelled start, Stopper_ is null, so the
                    // caller waits on Starter_, whose stop path returns the final state.
                    case CollectorState.Stopping: return (Stopper_ ?? Starter_).ContinueWith(starter => starter.Result, CancellationToken.None, TaskContinuationOptions.None, Scheduler);
                    case CollectorState.Stopped:  throw new InvalidOperationException("Unable to stop a stopped collector.");

                    case CollectorState.Starting:
                    {
                        // A stop during start cancels the linked token and then waits for the
                        // start task, which turns into the stop path.
                        if(!StopSource_.IsCancellationRequested) StopSource_.Cancel();

                        return Starter_.ContinueWith(starter => starter.Result, CancellationToken.None, TaskContinuationOptions.None, Scheduler);
                    }
                    case CollectorState.Started: return _Stop();

                    case CollectorState.Faulted:  throw new InvalidOperationException("Unable to stop a faulted collector.");

                    default: throw new InvalidOperationException("Unable to stop a collector that in undefined state.");
                }
            }
        }

        public TaskScheduler Scheduler { get; }

        /// <summary>
        /// The directory of the assembly file that contains this Collector type.
        /// </summary>
        public DirectoryInfo Location => new FileInfo(typeof(Collector).Assembly.Location).Directory;

		public Collector(TaskScheduler scheduler)
		{
			var mainw = Stopwatch.StartNew();
			// A null scheduler is rejected before any part is built.
			Scheduler = scheduler ?? throw new ArgumentNullException(nameof(scheduler), $"Task scheduler must be specified");

            _Inventory    = new Inventory(this);
            _Catalog      = new Catalog(this);

            // Inventory is built before Catalog, but both lists order them Catalog first.
            _Startables   = new List<IStartable> { _Catalog, _Inventory };
            _Stoppables   = new List<IStoppable> { _Catalog, _Inventory };

            _State = CollectorState.Created;

            // Must come before the log is created, because the config below reads
            // LogSettingsManager values.
            LogSettingsManager.ThrowIfUninitialized();

			// The log manager is fetched from the inventory in the constructor, before the
			// collector has been started.
			var manager = _Inventory.GetSync<LogManager>("Log.Manager");

			_Log = manager.Create
			(
				"Main",
				new LogConfig
				{
					Name = "Main",
					Path = Path.Combine(LogSettingsManager.BasePath, "MelneRio.Collector"),
					
					Level = LogSettingsManager.Level.Value,
					
					FileSizeLimitBytes = LogSettingsManager.FileSizeLimitBytes.Value,
					
					FilesCountLimit = LogSettingsManager.FilesCountLimit.Value,
					
					ArchivesCountLimit = LogSettingsManager.ArchivesCountLimit.Value,

                    LogWidth = 100
				}
			);

            // The elapsed time covers everything from the start of the constructor, not just the
            // creation of the log.
            _Log.Info().Header("Log started.", mainw.Elapsed).Commit();
            mainw.Stop();

            _Log.Info().Header("Collector constructed.", mainw.Elapsed).Line("Current state", _State.ToString()).Commit();
        }
    }
}
