/*
 * Runs a repeating collect-and-emit cycle for a collection item on a background task until it is
 * stopped or the outer termination token fires. Run creates a cancellation source linked to
 * termination and starts UpdateLoop. Stop and Rerun cancel that source and await the loop, and
 * Rerun then starts a fresh one. Each cycle calls the subclass's AsyncCollect, then takes a permit
 * from a semaphore shared by every instance before emitting the update, which caps how many emit
 * at once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Interfaces;
using SelvoVio;

namespace MelneRio.Collector.Metrics.Core
{
	public abstract class LoopCollection : CollectionItem
	{
		protected ILogger Logger;

		private CancellationTokenSource _loopCancellation;
		private Task _loopTask;

		protected LoopCollection(Guid classId, ILogger logger, CancellationToken termination)
		{
			Class  = classId;
			Termination = termination;
			Logger = logger;
			SetState(ECollectionState.CollectionPerformed, "Collection is ready");
		}
		protected CancellationToken Termination { get; }

		protected virtual Task OnCollectCompleted(Exception exception) => Task.CompletedTask;

		protected TimeSpan LoopInterval { get; set; } = (TimeSpan)MonitorServiceSettings.CollectorMetricsUpdateIntervalSec;

		private static readonly Lazy<SemaphoreSlim> LazySignalsSemaphore = new(
			new SemaphoreSlim(MonitorServiceSettings.CollectorMetricsParallelSignals));

		/// <summary>
		/// Tries a zero-timeout wait first so the wait is logged only when no permit is free; the
		/// blocking wait either returns true or throws on cancellation.
		/// </summary>
		private async Task<bool> AcquireParallelSignalPermit(CancellationToken cancellationToken)
		{
			if (await LazySignalsSemaphore.Value.WaitAsync(0, cancellationToken))
				return true;

			using (Logger.Operation(null, null, false, false, false, "Waiting for parallel signals to complete"))
				await LazySignalsSemaphore.Value.WaitAsync(cancellationToken);

			return true;
		}

		private void ReleaseParallelSignalPermit(bool gotPermit)
		{
			if (gotPermit)
				LazySignalsSemaphore.Value.Release();
		}

		private async Task UpdateLoop()
		{
			var loopInterruption = _loopCancellation.Token;

			while (!loopInterruption.IsCancellationRequested)
			{
				Exception updateException = null;

				SetState(ECollectionState.CollectionInProgress, "Update started");
				TryEmitCollectingStarted(out _);

				// Stays false when AsyncCollect throws or is cancelled before the permit is taken,
				// so the finally block releases only a permit this cycle actually holds.
				var gotSignalsPermit = false;

				try
				{
					ICompositionSet composition = await AsyncCollect(loopInterruption);
					gotSignalsPermit = await AcquireParallelSignalPermit(loopInterruption);
					TryEmitUpdated(composition, out _);
					await OnCollectCompleted(null);
				}
				catch (Exception ex)
				{
					updateException = ex;

					await OnCollectCompleted(updateException);

					Logger.Error(updateException);
					SetState(ECollectionState.CollectionFailed, $"Update failed: {updateException.Message}");
				}
				finally
				{
					ReleaseParallelSignalPermit(gotSignalsPermit);
				}

				TryEmitCollectingCompleted(out _);
				// The delay uses the loop token, so a Stop or Rerun during the wait ends the loop
				// through a cancellation exception instead of starting another cycle.
				await Task.Delay(LoopInterval, loopInterruption);
			}
		}

		public override void Run()
		{
			// Ignores Run while a loop is still active or a stop is pending, so a second loop is
			// not started over the first.
			if (_loopTask is { IsCompleted: false } || State is ECollectionState.CollectionInProgress or ECollectionState.AwaitStop)
				return;

			SetState(ECollectionState.Running, "Starting initiated");
			_loopCancellation = CancellationTokenSource.CreateLinkedTokenSource(Termination);
			_loopTask = Task.Run(UpdateLoop, Termination);
		}

		public override async Task Stop()
		{
			SetState(ECollectionState.AwaitStop, "Stopping initiated");
			_loopCancellation?.Cancel();

			try
			{
				if (_loopTask != null)
					await _loopTask;
			}
			catch { }
			finally
			{
				// Cleared even when the loop ended with an exception, so a later Run sees no
				// active task and can start a new loop.
				_loopTask = null;
				_loopCancellation = null;
			}

			SetState(ECollectionState.Stopped, "Stopped");
		}

		private async Task Rerun()
		{
			// Restarts only a loop that has been started and not stopped, since Stop clears the
			// cancellation source.
			if (_loopCancellation != null)
			{
				_loopCancellation.Cancel();

				try
				{
					await _loopTask;
				}
				catch
				{
				}

				_loopCancellation = CancellationTokenSource.CreateLinkedTokenSource(Termination);
				_loopTask = Task.Run(UpdateLoop, Termination);
			}
		}

		public override void OnTaskSwitchUser()
		{
			_ = Task.Run(Rerun, Termination);
		}

		public abstract Task Initialize(CancellationToken cancellationToken);

		protected abstract Task<ICompositionSet> AsyncCollect(CancellationToken cancellationToken);
	}
}
