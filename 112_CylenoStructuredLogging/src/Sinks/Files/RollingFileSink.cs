using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;

namespace Cyleno.StructuredLogging.Sinks.Files
{
	/// <summary>
	/// File sink: events are formatted on the caller's thread and queued, a background task writes them and,
	/// once the file is over its size limit, rotates it through <see cref="RollingController"/>.
	/// </summary>
	public sealed class RollingFileSink : ILogEventSink, IDisposable
	{
		/// <summary> With nothing to write for this long, the file is closed so it can be copied or removed </summary>
		private const int IdleCloseMilliseconds = 10 * 1000;
		/// <summary> Pause after a failed write before the queue is tried again </summary>
		private static readonly TimeSpan RetryDelay = TimeSpan.FromSeconds(1);

		private readonly FileWriter _writer;
		private readonly RollingController _controller;
		private readonly Action<ILogger> _onLogRotate;
		private readonly CancellationTokenSource _stopCts = new CancellationTokenSource();
		private readonly Task _writeTask;
		private Exception _lastException;
		private int _disposed;

		public RollingFileSink(string path,
			ITextFormatter formatter,
			long? fileSizeLimitBytes,
			int? fileslimit,
			int? archiveslimit,
			Encoding encoding,
			Action<ILogger> onLogRotate)
		{
			// The controller looks for rolled files in the path's folder, so a relative path is made full.
			path = Path.GetFullPath(path);
			_onLogRotate = onLogRotate;
			_writer = new FileWriter(path, formatter, encoding);
			_controller = new RollingController(path, fileSizeLimitBytes, fileslimit, archiveslimit, WriteOwnMessage);
			_writeTask = Task.Run(() => WriteLoopAsync(_stopCts.Token));
		}

		public void Emit(LogEvent logEvent)
		{
			// A background failure is reported to the next thread that writes to this sink.
			var exception = Interlocked.Exchange(ref _lastException, null);
			if (exception != null)
				SinkExceptions.CurrentThreadLogException = exception;

			_writer.TryEnqueueLog(logEvent);
		}

		private async Task WriteLoopAsync(CancellationToken cancel)
		{
			while (!cancel.IsCancellationRequested)
			{
				try
				{
					if (!await _writer.WaitDataAsync(IdleCloseMilliseconds, cancel))
					{
						_writer.CloseFileSafe();
						continue;
					}

					// A write is not cancelled halfway: its bytes could reach the file while the events stay queued,
					// and Dispose would then write them twice.
					if (!await _writer.TryWriteSomeDataAsync(true, CancellationToken.None))
					{
						await Task.Delay(RetryDelay, cancel);
						continue;
					}

					if (_controller.CheckNeedToRotate(_writer.FileSize))
					{
						// The file must be closed to be renamed; the next write opens the new one.
						_writer.CloseFileSafe();
						if (await _controller.RotateLogsSafeAsync(cancel))
							RaiseLogRotate();
					}
				}
				catch (OperationCanceledException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				catch (Exception ex)
				{
					_lastException = ex;
				}
			}
		}

		/// <summary> Writes a message of the sink itself (rotation, archiving) into the same file </summary>
		private void WriteOwnMessage(string message, LogEventLevel level, Exception exception)
		{
			if (exception != null)
				_lastException = exception;

			_writer.TryEnqueueLog(FileWriter.MakeLogEvent(message, level, exception));
		}

		/// <summary> Lets the owner write the head of the file begun by rotation (e.g. start info) into this sink only </summary>
		private void RaiseLogRotate()
		{
			if (_onLogRotate == null)
				return;

			try
			{
				// The wrapper keeps this sink open when the short-lived logger is disposed.
				using (var logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.Sink(new NoDisposeSinkWrapper(this)).CreateLogger())
				{
					_onLogRotate(logger);
				}
			}
			catch (Exception ex)
			{
				WriteOwnMessage("Log rotate handler failed. " + ex.Message, LogEventLevel.Warning, ex);
			}
		}

		public void Dispose()
		{
			if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0)
				return;

			_stopCts.Cancel();
			try
			{
				_writeTask.Wait();
			}
			catch (AggregateException)
			{
				// ignored
			}

			// Whatever the loop left in the queue is written before the file is closed for good.
			_writer.TryWriteSomeDataAsync(false, CancellationToken.None).GetAwaiter().GetResult();
			_writer.Dispose();
			_stopCts.Dispose();
		}
	}
}
