/*
 * Polls a reporter-side data collection task until it completes, fails or is cancelled, or until
 * the caller's token or a request timeout stops it. Each pass checks the current status, waits
 * while the task is idle or running, then asks the client for a fresh status. Cancellation caused
 * by the timeout becomes a plain Exception, and other cancellation propagates.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;

namespace Cyleno.Reporter.CachingService.Collector.Extensions;

internal static class RestTaskStatusExtension
{
    private static readonly TimeSpan ShortenedPollingInterval = TimeSpan.FromSeconds(1);

    public static async Task<RestTaskStatus> WaitSuccessOrThrow(
        this RestTaskStatus taskStatus, TimeSpan pollingRate, TimeSpan reporterRequestTimeout,
        IReporterClient reporterClient, ILogger logger, CancellationToken stoppingToken)
    {
        // The timeout has its own source so the catch can tell a timeout apart from stoppingToken.
        using var dataRequestTimeoutCts = new CancellationTokenSource();
        dataRequestTimeoutCts.CancelAfter(reporterRequestTimeout);
        using var combinedCts = CancellationTokenSource
            .CreateLinkedTokenSource(stoppingToken, dataRequestTimeoutCts.Token);
        try
        {
            var timer = Stopwatch.StartNew();
            // Until twice the polling rate has elapsed the loop polls every second, and after that
            // it uses pollingRate. For example, a pollingRate of 30 s gives one-second polls for
            // the first 60 s, then 30 s polls.
            TimeSpan pollingRateThreshold = pollingRate.Add(pollingRate);
            do
            {
                TimeSpan pollingInterval = timer.Elapsed < pollingRateThreshold
                    ? ShortenedPollingInterval
                    : pollingRate;
                // The incoming status is checked before any request, so an already completed task
                // returns at once without calling the client.
                switch (taskStatus.State)
                {
                    case RestTaskState.Idle:
                        // Task is not started yet.
                        await Task.Delay(pollingInterval, combinedCts.Token);
                        break;
                    case RestTaskState.Running:
                        // Task is running.
                        await Task.Delay(pollingInterval, combinedCts.Token);
                        break;
                    case RestTaskState.Completed:
                        // Completed only counts as success with a result attached; a null result
                        // is reported as a failure.
                        if (taskStatus.Result is null)
                        {
                            throw new Exception("Cannot prepare report data. Unknown task status.");
                        }

                        return taskStatus;
                    case RestTaskState.Failed:
                        throw new Exception(taskStatus.Result?.Error ?? "Failed to collect the report data");
                    case RestTaskState.Canceled:
                        // This exception is caught below as well, and it is rethrown unchanged
                        // unless the timeout had also fired.
                        throw new OperationCanceledException(taskStatus.Result?.Error
                            ?? "The report data collection has been canceled");
                    default:
                        throw new ArgumentOutOfRangeException($"Cannot prepare report data. Unknown task status {taskStatus.State}.");
                }

                taskStatus = await reporterClient
                    .CheckReportDataCollectingStatusAsync(taskStatus.Id, combinedCts.Token);
            }
            // ReSharper disable once PossiblyMistakenUseOfCancellationToken
            while (combinedCts.IsCancellationRequested is false);

            // Reached only when cancellation was requested just after a status check, without a
            // delay throwing first.
            throw new OperationCanceledException();
        }
        catch (OperationCanceledException)
        {
            // Task.Delay raises TaskCanceledException, a subclass of OperationCanceledException,
            // when cancelled. Only the timeout source decides whether it becomes the generic
            // timeout error.
            if (dataRequestTimeoutCts.IsCancellationRequested)
            {
                logger.LogError("Failed to collect the data from the Cyleno ONE database in {Timeout}", reporterRequestTimeout);
                throw new Exception("Failed to collect the data from the Cyleno ONE database");
            }

            throw;
        }
    }
}
