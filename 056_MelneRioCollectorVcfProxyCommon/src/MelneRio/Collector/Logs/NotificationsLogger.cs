/*
 * Buffers notification logs in a concurrent queue and writes them as combined debug entries from
 * one background task. Log and the worker both do anything only when debug logging is enabled. The
 * worker waits on the event and joins up to 500 queued messages into one multi-line entry. It
 * resets the event once the queue is empty, and Dispose sets the flag the loop checks between
 * batches.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;
using System.Text;
using System.Collections.Concurrent;

namespace MelneRio.Collector.Logs;

/// <summary>
/// Class for writing notifications to log.
/// </summary>
public class NotificationsLogger : INotificationsLogger
{
    private readonly ILogger _logger;
    private readonly CancellationTokenSource _cts = new();
    private readonly ConcurrentQueue<INotificationLog> _logs = [];
    private readonly ManualResetEventSlim _logsAvailableEvent = new ManualResetEventSlim(initialState: false);

    private const int MaxBatchLines = 500;

    public NotificationsLogger(ILogger<NotificationsLogger> logger)
    {
        _logger = logger;
        if (logger.IsEnabled(LogLevel.Debug))
            Task.Run(WorkflowAsync);
    }

    public void Log(INotificationLog log)
    {
        if (!_logger.IsEnabled(LogLevel.Debug))
            return;

        _logs.Enqueue(log);

        if (!_logsAvailableEvent.IsSet)
            _logsAvailableEvent.Set();
    }

    private async Task WorkflowAsync()
    {
        _logger.LogInformation("Starting notification logger workflow");
        var builder = new StringBuilder();
        while (!_cts.IsCancellationRequested)
        {
            _logsAvailableEvent.Wait();

            var i = 0;
            // Leftover messages beyond the 500-line cap stay queued, and the event stays set, so
            // the loop writes the next batch without waiting.
            while (i < MaxBatchLines && _logs.TryDequeue(out var log))
            {
                builder.AppendLine(log.GetMessage());
                i++;
            }

            _logger.LogDebug(builder.ToString());
            builder.Clear();

            if (_logs.IsEmpty)
                _logsAvailableEvent.Reset();
        }

        _logger.LogInformation("Stopped notification logger workflow");
    }

    public void Dispose() => _cts.Cancel();
}
