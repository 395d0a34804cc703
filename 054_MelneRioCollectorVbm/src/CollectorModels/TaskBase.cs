/*
 * Base for a collector task that loads its name, host and user from the task table when
 * constructed and opens a per-task log named from those values. Run writes last-use times, starts
 * each collection, then creates the cancellation source, work lock and a timer that calls
 * OnWorkTimer at once and then at every collect interval. Stop undoes this in order: cancel,
 * dispose the timer and wait for its callbacks, take the work lock, wait for subtasks, then stop
 * the collections. A non-null _cancelSource marks the running state, and _lock serializes Run,
 * Stop, SetState and the UserId accessors. Dispose runs only once and repeats the Stop sequence
 * without the lock.
 */
using Microsoft.EntityFrameworkCore;
using Serilog;
using Serilog.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Interfaces;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Enums;
using MelneRio.Net;
using SelvoVio;
using Cyleno.StructuredLogging;
using ICollection = MelneRio.Collector.ICollection;

namespace MelneRio.Collector.Vbm.CollectorModels
{
		/// <summary>
		/// Base class for collector tasks.
		/// </summary>
		[ComSourceInterfaces(typeof(ITaskEvents))]
		public abstract partial class TaskBase : ITask
		{
			/// <summary>
			/// 0 until Dispose runs, then 1; it is switched by Interlocked.CompareExchange so only
			/// one Dispose call performs the teardown.
			/// </summary>
			private int _disposed;
			#region IDeploymentTarget

			public Guid Uid => this.Id;

			string IDeploymentTarget.Name => Name;

			public EDeploymentTarget TargetType => EDeploymentTarget.Task;

			public object Deploy(object resource, IDeploymentData data)
			{
				throw new NotSupportedException();
			}
			#endregion

			#region IDeployable
			/// <summary>
			/// Deploys collection from resource.
			/// </summary>
			/// <param name="resource">The collection identifier.</param>
			/// <returns>The deployed resource.</returns>
			public ICollection Deploy(string resource)
			{
				// The NotSupportedException is logged with FunctionError, then rethrown unchanged
				// by throw;.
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
			#endregion

			#region IUndeployable
			/// <summary>
			/// Removes deployed target.
			/// </summary>
			/// <param name="id">Resource identifier.</param>
			public void Remove(Guid id)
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
			#endregion

			#region ITask

			/// <summary>
			/// Runs task.
			/// </summary>
			/// <param name="serviceController">The service controller.</param>
			public void Run(object serviceController)
			{
				using var operation = Log.Operation();

				try
				{
					ThrowIfDisposed();

					lock (_lock)
					{
						// A non-null cancel source means Run already completed, so a second call
						// returns without touching the database or restarting the collections.
						if (_cancelSource != null)
						{
							return;
						}

                        // The host, user and task get the same timestamp. First throws
                        // InvalidOperationException when no task row has this Id.
                        using (var dbContext = new CollectorDbContext(Collector.Config, Log))
                        {
                            var dbTask = dbContext.Tasks
                                .Include(t => t.Host)
                                .Include(t => t.User)
                                .First(t => t.TaskId == Id);
                            dbTask.Host.LastUseTime = dbTask.User.LastUseTime = dbTask.LastUseTime = DateTimeOffset.Now;
                            dbContext.Update(dbTask);
                            dbContext.SaveChanges();

                            Log.LogStartInfo(new StartInfo(false)
                            {
                                ("TaskId", dbTask.TaskId.ToString()),
                                ("TaskName", dbTask.TaskName),
                                ("TaskType", GetType().Name),
                                ("Host", dbTask.Host.Hostname),
                                ("User", dbTask.User.Name)
                            });
                        }

						foreach (ICollection collection in Collections)
						{
							// Each collection is started separately, so one failing collection is
							// logged and the loop continues with the rest.
							try
							{
								collection.Run();
							}
							catch (Exception e)
							{
								Log.FunctionError(e, $"Failed to run collection {collection.Name}");
							}
						}

						// New cancel source and work lock for this run; an earlier Stop disposed
						// and cleared the previous ones.
						_cancelSource = new CancellationTokenSource();
						_workLock = new SemaphoreSlim(1, 1);

						// A due time of zero makes the first callback fire immediately on the
						// thread pool. The task is passed as timer state and cast back; the
						// returned Task is handed to Forget with the task's log.
						_workTimer = new Timer(
							arg =>
							{
								var task = (TaskBase)arg;
								task.OnWorkTimer().Forget(task.Log);
							},
							this,
							TimeSpan.Zero,
							MonitorServiceSettings.CollectorVbmCollectIntervalSec.ToTimeSpan());

						SetState(ETaskState.Running, string.Empty);
					}
				}
				catch (Exception e)
				{
					Log.Error(e);
					throw;
				}
			}

			/// <summary>
			/// Hook awaited by Stop and Dispose after the work lock is taken; the base version has
			/// nothing to wait for.
			/// </summary>
			protected virtual Task WaitSubTasks()
			{
				return Task.CompletedTask;
			}

			/// <summary>
			/// Stops task execution.
			/// </summary>
			public void Stop()
			{
				using var operation = Log.Operation();

				try
				{
					ThrowIfDisposed();

					lock (_lock)
					{
						if (_cancelSource == null)
						{
							return;
						}

						SetState(ETaskState.Stopping, string.Empty);
						// Cancellation is requested before the timer is torn down.
						_cancelSource.Cancel();

						//Cancel any further activities
						using (var handle = new ManualResetEvent(false))
						{
							// Timer.Dispose(WaitHandle) returns true and later signals the handle
							// once every queued callback has finished, so waiting here guarantees
							// no timer callback is still running.
							if (_workTimer.Dispose(handle))
							{
								handle.WaitOne();
							}
						}

						_workTimer = null;

						// Taking the single slot blocks until its current holder releases it; the
						// slot is never released and the semaphore is disposed right away.
						_workLock.Wait();
						_workLock.Dispose();
						_workLock = null;

						// Blocks synchronously while _lock is held.
						WaitSubTasks().Wait();

						_cancelSource.Dispose();
						// Clearing the source returns the task to the not-running state that Run
						// checks for.
						_cancelSource = null;

						foreach (var collection in Collections)
						{
							try
							{
								collection.Stop();
							}
							catch (Exception e)
							{
								Log.FunctionError(e, $"Failed to stop collection {collection.Name} (id: {collection.Id})");
							}
						}

						SetState(ETaskState.Stopped, string.Empty);
					}
				}
				catch (Exception e)
				{
					Log.FunctionError(e);
					throw;
				}
			}

			/// <summary>
			/// Forces collection of updated data.
			/// </summary>
			public void ForceUpdate()
			{
				// Runs OnWorkTimer on the thread pool outside the timer schedule; faults are
				// passed to Log through Forget.
				Task.Run(
					async () =>
					{
						await OnWorkTimer();
					})
				.Forget(Log);
			}
			#endregion

			#region IEnumerable

			public IEnumerator GetEnumerator()
			{
				return Collections.GetEnumerator();
			}
			#endregion

			#region ITask Properties
			/// <summary>
			/// Returns task identifier.
			/// </summary>
			public Guid Id { get; }

			/// <summary>
			/// Returns id of host which owns task.
			/// </summary>
			Guid ITask.Host => HostId;

			/// <summary>
			/// Returns id of user which owns task.
			/// </summary>
			Guid ITask.User => UserId;

			/// <summary>
			/// Returns task state.
			/// </summary>
			ETaskState ITask.State => _state;

			public string Name { get; init; }

			public string HostName { get; init; }

			public VbmCollector Collector { get; }

			internal bool Disposed => _disposed == 1;
			#endregion

			#region Events
			public event TaskStateDelegate StateChanged;
			/// <summary>
			/// The accessors discard handlers, so subscribing to these events has no effect.
			/// </summary>
			public event CollectionAddedDelegate CollectionAdded
			{
				add { }
				remove { }
			}

			public event CollectionRemovedDelegate CollectionRemoved
			{
				add { }
				remove { }
			}
			#endregion

			#region Members
			readonly object _lock = new object();
			SemaphoreSlim _workLock = new SemaphoreSlim(1, 1);

			ETaskState _state = ETaskState.Initial;
			string _stateDescription = string.Empty;

			protected ILogger Log { get; private set; }
			#endregion

			#region Properties

			protected abstract ICollection<CollectionBase> Collections { get; }

			protected abstract Task UpdateCollections(Host host, User user, CancellationToken cancel);

			/// <summary>
			/// Both accessors take _lock.
			/// </summary>
			public Guid UserId
			{
				get
				{
					lock (_lock)
					{
						return _userId;
					}
				}

				private set
				{
					lock (_lock)
					{
						_userId = value;
					}
				}
			}
			#endregion

            protected TaskBase(Guid taskId, VbmCollector collector)
            {
                this.Id = taskId;
                this.Collector = collector;
                // A default logger is used until the task row is read; it is replaced by the
                // per-task logger.
                Log = LogProvider.GetLogger(null, null);
                using var operation = Log.Operation($"Init {GetType().Name}");

                try
                {
		            using var dbContext = new CollectorDbContext(Collector.Config, Log);
		            // Read with AsNoTracking; a missing task raises HResultException with
		            // ErrorCode.NotFound.
		            var dbTask = dbContext.Tasks.AsNoTracking().Include(t => t.Host).Include(t => t.User).FirstOrDefault(t => t.TaskId == taskId)
		                         ?? throw new HResultException($"Task [{taskId}] not found", ErrorCode.NotFound);
		            Name = dbTask.TaskName;
		            HostName = dbTask.Host?.Hostname;
		            this.HostId = dbTask.HostId;
		            UserId = dbTask.UserId;
		            Log = GetLogForTask(dbTask);
		            operation.FinishOperationText = $"Loaded {dbTask.TaskName} Id: [{dbTask.TaskId}]";
                }
                catch (Exception e)
                {
		            Log.Error(e);
		            throw;
                }
            }

            private Serilog.ILogger GetLogForTask(Models.DbTask dbTask)
            {
	            // Keeps the text before the first ':', e.g. "srv01:9392" gives "srv01"; a null or
	            // empty host name becomes "unknown".
	            var host = dbTask.Host?.Hostname?.Split(':', StringSplitOptions.None)[0];
	            if (string.IsNullOrEmpty(host))
	            {
		            host = "unknown";
	            }

	            // The first 8 characters of a Guid's default string form are its first group, e.g.
	            // "3f2a9c1b".
	            var hostIdShort = dbTask.HostId.ToString().Substring(0, 8);
	            var taskIdShort = dbTask.TaskId.ToString().Substring(0, 8);
	            // For example, "srv01_3f2a9c1b_Nightly_7d0e4a22"; the same string is passed to
	            // SetupLog and GetLogger.
	            var filename = $"{host}_{hostIdShort}_{dbTask.TaskName}_{taskIdShort}";
	            VbmCollector.SetupLog(filename, filename);
	            return LogProvider.GetLogger(GetType().Name, filename);
            }


		#region IDisposable
		/// <summary>
		/// D-tor.
		/// </summary>
		public virtual void Dispose()
		{
			// Only the call that changes 0 to 1 continues; every later call returns immediately.
			if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0)
			{
				return;
			}

			Log.FunctionInfo(string.Empty);

			_cancelSource?.Cancel();

			if (_workTimer != null)
			{
				Log.SuppressException(() => {
					using var handle = new ManualResetEvent(false);
					if (_workTimer.Dispose(handle))
					{
						handle.WaitOne();
					}
				});
			}

			// SuppressException keeps one failing step from stopping the rest of the teardown.
			Log.SuppressException(() => _workLock?.Wait());
			Log.SuppressException(() => _workLock?.Dispose());

			WaitSubTasks().Wait();

			Log.SuppressException(() => _cancelSource?.Dispose());

			// Stop and dispose all collections.

			foreach (var collection in Collections)
			{
				if (collection == null)
				{
					continue;
				}

				Log.SuppressException(
					$"Failed to stop collection {collection.Name}",
					() => collection.Stop());

				Log.SuppressException(() => ((IDisposable)collection).Dispose());
			}

			var disposableLog = Log as IDisposable;
			// Log is switched to Logger.None before the old logger is disposed, so any later
			// logging, including errors from that disposal, goes to the silent logger.
			Log = Logger.None;
			if (disposableLog != null)
			{
				Log.SuppressException(disposableLog.Dispose);
			}
		}

		/// <summary>
		/// CallerMemberName supplies the calling member's name, which is logged with the exception.
		/// </summary>
		protected void ThrowIfDisposed([CallerMemberName] string caller = null)
		{
			if (_disposed == 0)
			{
				return;
			}

			var objectDisposedException = new ObjectDisposedException(GetType().Name);
			Log.FunctionError(objectDisposedException, caller);

			throw objectDisposedException;
		}
		#endregion
		#region Implementation
		private class StateDescriptionImpl : IStateDescription
		{
			public StateDescriptionImpl(string description)
			{
				Description = description;
			}

			public string Description { get; }
		}

		private Timer _workTimer;
		private CancellationTokenSource _cancelSource;

		protected void SetState(ETaskState state, string description)
		{
			TaskStateDelegate stateChangedEvent;

			lock (_lock)
			{
				if (description == null)
				{
					description = string.Empty;
				}

				// If both the state and the description match the current ones, ignoring case,
				// nothing is logged and no event is raised.
				if (_state == state &&
				    string.Equals(_stateDescription, description, StringComparison.InvariantCultureIgnoreCase))
				{
					return;
				}

				Log.FunctionInfo($"State: '{state}' {description}");

				_state = state;
				_stateDescription = description;
				// The delegate is copied under the lock and invoked on the thread pool, so
				// handlers run outside _lock and do not block the caller.
				stateChangedEvent = StateChanged;
			}

			if (stateChangedEvent == null)
			{
				return;
			}

			Task.Run(() => { stateChangedEvent(Id, state, new StateDescriptionImpl(description)); }).Forget(Log);
		}
        private Guid _userId;
        #endregion

        public readonly Guid HostId;

        #region IPropertyCollection

        /// <summary>
        /// Backing store for the IProperties members; assigning null to a name removes that entry.
        /// </summary>
        readonly Properties _properties = new Properties();

        object IProperties.this[string name]
        {
            get { return _properties[name]; }
            set { _properties[name] = value; }
        }

        IEnumerator IProperties.GetEnumerator()
        {
            return _properties.GetEnumerator();
        }
        #endregion
    }
}
