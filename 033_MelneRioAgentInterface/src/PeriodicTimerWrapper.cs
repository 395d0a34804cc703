/*
 * Runs an async callback on a period driven by a System.Threading.Timer, allowing at most one run
 * at a time. Each timer tick cancels the previous run's token, creates a fresh
 * CancellationTokenSource and starts the callback on the thread pool. An Interlocked flag makes
 * overlapping ticks skip instead of stacking runs. Enable and Period reprogram the timer under a
 * lock, with an infinite due time while disabled. Disabling, RunNow and Dispose each cancel the
 * token of the run in progress.
 */
namespace MelneRio.Agent.Interface;

public class PeriodicTimerWrapper : IDisposable
{
	public delegate Task PeriodicTimerWrapperCallback(CancellationToken cancel);

	readonly PeriodicTimerWrapperCallback _executeAsyncFunc;
	readonly Timer                        _timer;
	readonly object                       _lock = new();

	TimeSpan            _period;
	CancellationTokenSource? _stoppingCts;
	Task?               _runTask;
	bool                _enabled;
	/// <summary>
	/// This is 1 while a callback is executing, and it is claimed and released in RunSafeAsync.
	/// </summary>
	int                 _working;
	int                 _isDisposed;

	public               bool      ExecutingNow => _working != 0;

	public               TimeSpan  Period
	{
		get                        => _period;
		set
		{
			lock (_lock)
			{
				if (_period == value || _isDisposed != 0)
					return;
				_period = value;
				// While disabled the new period is only stored, and it takes effect once Enable is
				// set true.
				var ms          = _enabled ? _period : Timeout.InfiniteTimeSpan;
				_timer.Change(ms, ms);
			}
		}
	}

	public bool Enable
	{
		get
		{
			return _enabled;
		}
		set
		{
			lock (_lock)
			{
				if (value == _enabled || _isDisposed != 0)
					return;
				_enabled = value;
				var ms          = _enabled ? _period : Timeout.InfiniteTimeSpan;
				_timer.Change(ms, ms);

				// Turning off, or back on, also signals cancellation to any callback still
				// running.
				_stoppingCts?.Cancel();
				_stoppingCts?.Dispose();
				_stoppingCts = null;
			}
		}
	}

	public PeriodicTimerWrapper(PeriodicTimerWrapperCallback executeAsyncFunc,	TimeSpan? period = null, bool enable = false)
	{
		_executeAsyncFunc = executeAsyncFunc;
		// With no period the timer stays idle even when enabled, until Period is set or RunNow is
		// called.
		_period           = period ?? Timeout.InfiniteTimeSpan;
		_enabled          = enable;
		var    ms         = _enabled ? _period : Timeout.InfiniteTimeSpan;

		_timer = new Timer(TimerCallback, null, ms, ms);
		Enable = enable;
	}

	public void RunNow()
	{
		lock (_lock)
		{
			if (_isDisposed != 0)
				return;
			_stoppingCts?.Cancel();
            _stoppingCts?.Dispose();
            _stoppingCts = null;
            // This waits up to 10 seconds for the cancelled run to finish and throws if it does
            // not.
            if (_runTask?.IsCompleted == false && !Task.WhenAny(_runTask).Wait(TimeSpan.FromSeconds(10)))
				throw new InvalidOperationException("Unable to stop previous timer run");
			// The due time of zero fires once right away; when disabled the period stays infinite,
			// so there is only that single run.
			_timer.Change(TimeSpan.Zero, _enabled ? _period : Timeout.InfiniteTimeSpan);
		}
	}

	void TimerCallback(object? _)
	{
		// Skipping a tick while a run is active means a slow callback delays the next run rather
		// than overlapping it.
		if (_isDisposed != 0 || _working != 0)
			return;
		try
		{
			lock (_lock)
			{
				_stoppingCts?.Cancel();
				_stoppingCts?.Dispose();

              	_stoppingCts = new CancellationTokenSource();
              	var stoppingToken = _stoppingCts.Token;
              	_runTask = Task.Run(() => RunSafeAsync(stoppingToken), stoppingToken);
			}
		}
		catch (Exception)
		{
		}
	}

	private async Task RunSafeAsync(CancellationToken cancel)
	{
		// CompareExchange claims the working flag atomically, so two ticks racing past the check
		// above still produce only one run.
		if (_isDisposed != 0 || Interlocked.CompareExchange(ref _working, 1, 0) != 0)
			return;

		try
		{
			await _executeAsyncFunc(cancel).ConfigureAwait(false);
			return;
		}
		catch (Exception)
		{
			return;
		}
		finally
		{
			// The flag is released even after cancellation or an exception, so later ticks can
			// run.
			_working = 0;
		}
	}
	
	public void Dispose()
	{
		if (Interlocked.CompareExchange(ref _isDisposed, 1, 0) != 0)
			return;

		lock (_lock)
		{
			// After the timer is disposed no further ticks arrive, and the running callback only
			// gets a cancellation signal, without being awaited.
			_timer.Dispose();
			_stoppingCts?.Cancel();
			_stoppingCts?.Dispose();
			_stoppingCts = null;
		}
	}
}
