using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Channels;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Collector;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Collector.Extensions;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector
{
	/// <summary>
	/// Material data stream extractor base
	/// </summary>
	internal abstract class DataSetStreamExtractionSessionBase : IAsyncDisposable
	{
		private Guid? _sessionUid;
		private readonly ILogger _logger;
		private readonly IJobSessionLog _jobSessionLog;
		protected readonly IReporterClient _reporterClient;

		/// <summary>
		/// True when session with reporter is open and data stream is avialable
		/// </summary>
		private bool IsOpen => _sessionUid != null;

		/// <summary>
		/// Time takes to do data preparation on Reporter side
		/// </summary>
		public TimeSpan DataPreparationTime { get; private set; }

		/// <summary>
		/// Creates new instance of <see cref="DataSetStreamExtractionSessionBase"/>
		/// </summary>
		/// <param name="reporterClient">Reporter client instance</param>
		/// <param name="logger">Logger instance</param>
		/// <param name="jobSessionLog">Event log</param>
		public DataSetStreamExtractionSessionBase(IReporterClient reporterClient, ILogger logger, IJobSessionLog jobSessionLog)
		{
			_reporterClient = reporterClient;
			_logger = logger;
			_jobSessionLog = jobSessionLog;
		}

		/// <summary>
		/// Establish transfer session to the prepared dataset
		/// </summary>
		/// <param name="cancellationToken">Cancellation token</param>
		/// <returns>Asynchronous task object</returns>
		/// <exception cref="InvalidOperationException">Thrown when session is already open</exception>
		public async Task OpenAsync(CancellationToken cancellationToken)
		{
			// Only one transfer session per instance; a second OpenAsync would otherwise replace
			// the session id still in use.
			if (IsOpen)
				throw new InvalidOperationException("Unable to get report data from the Cyleno ONE Reporting service. Data transfer session is in progress.");

			_sessionUid = await _reporterClient.StartSessionAsync(cancellationToken);

			await _jobSessionLog.LogInfoAsync($"Data transfer session {_sessionUid} with Cyleno ONE Reporting service is successfully established", cancellationToken);
		}

		/// <summary>
		/// Stream from report
		/// </summary>
		/// <typeparam name="T">Report item type</typeparam>
		/// <param name="readBufferSize">Download buffer size</param>
		/// <param name="parallelStreams">Streams to use</param>
		/// <param name="pollingRate">Time between report status polls</param>
		/// <param name="reporterRequestTimeout">Reporter request timeout</param>
		/// <param name="itemProcessor">Data item processor</param>
		/// <param name="cancellationToken">Cancellation Token</param>
		/// <returns>Stream of report items</returns>
		/// <exception cref="InvalidOperationException">Thrown when no session is open</exception>
		public IAsyncEnumerable<T> GetDataSetAsync<T>(int readBufferSize, int parallelStreams, TimeSpan pollingRate, TimeSpan reporterRequestTimeout, IDataItemProcessor? itemProcessor = null, CancellationToken cancellationToken = default)
		{
			// Checked eagerly here because CollectDataOrThrowAsync is an iterator and would not
			// run until first enumerated.
			if (!IsOpen)
				throw new InvalidOperationException("Unable to get report data from the Cyleno ONE Reporting service. A data transfer session must be initiated first.");

			return CollectDataOrThrowAsync<T>(readBufferSize, parallelStreams, pollingRate, reporterRequestTimeout, itemProcessor, cancellationToken);
		}

		public async ValueTask DisposeAsync()
		{
			// Ends the reporter session only if one was opened; CancellationToken.None lets the
			// call complete even if the caller's token was cancelled.
			if (IsOpen)
				await FinishSession(CancellationToken.None);
		}

		/// <summary>
		/// Request reporter to collect datasets, wait for data gets ready
		/// </summary>
		/// <typeparam name="T">Item type</typeparam>
		/// <param name="readBufferSize">Download buffer size</param>
		/// <param name="parallelStreams">Parallel download streams count</param>
		/// <param name="pollingRate">Dataset readiness poll rate</param>
		/// <param name="reporterRequestTimeout">Reporter request timeout</param>
		/// <param name="itemProcessor">Item processor</param>
		/// <param name="cancellationToken">Cancellation Token</param>
		/// <returns>Stream of data items</returns>
		private async IAsyncEnumerable<T> CollectDataOrThrowAsync<T>(int readBufferSize, int parallelStreams, TimeSpan pollingRate, TimeSpan reporterRequestTimeout, IDataItemProcessor? itemProcessor, [EnumeratorCancellation] CancellationToken cancellationToken)
		{
			_logger.LogInformation("Request Reporter stored procedure to prepare dataset");
			await _jobSessionLog.LogInfoAsync("Data transfer session with Cyleno ONE Reporting service is successfully established", cancellationToken);
			var sw = Stopwatch.StartNew();
			await _jobSessionLog.LogInfoAsync("Cyleno ONE Reporting service is preparing data", cancellationToken);
			// The session id is set by OpenAsync and the check in GetDataSetAsync ensures it
			// exists before enumeration.
			RestTaskStatus requestTaskStatus = await StartReportCollection(_sessionUid!.Value, cancellationToken);
			// Polls every pollingRate until the reporter task succeeds; the result carries the
			// ResourceId the streams read from.
			requestTaskStatus = await requestTaskStatus.WaitSuccessOrThrow(pollingRate, reporterRequestTimeout, _reporterClient, _logger, cancellationToken);
			await _jobSessionLog.LogInfoAsync("Cyleno ONE Reporting service is transferring data", cancellationToken);
			// Covers only the request and the wait for readiness; the stopwatch is restarted below
			// to time the transfer separately.
			DataPreparationTime = sw.Elapsed;
			_logger.LogInformation("Cyleno ONE Reporter service finished data preparation at {timestamp}. Transferring prepared dataset to the Cyleno ONE Caching service.", DataPreparationTime);
			sw = Stopwatch.StartNew();
			// Writers wait when the buffer holds readBufferSize items, so a slow consumer
			// throttles every download stream instead of growing memory. One reader (this
			// iterator) and many writers (one per parallel stream) match the channel options.
			var channel = Channel.CreateBounded<T>(new BoundedChannelOptions(readBufferSize)
			{
				SingleReader = true,
				SingleWriter = false,
				FullMode = BoundedChannelFullMode.Wait
			});
			var downloadTasks = new List<Task>();
			using var downloadCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
			for (int i = 0; i < parallelStreams; i++)
			{
				// Every stream reads the same resource with the same session; each gets its own
				// processor worker, or none when itemProcessor is null. With parallelStreams of
				// zero nothing is written and the result is empty once the channel completes.
				downloadTasks.Add(FillChannel(channel, requestTaskStatus.Result.ResourceId, itemProcessor?.CreateWorker(), downloadCts.Token));
			}

			// Not awaited on purpose: the channel must be read concurrently or bounded writers
			// would block forever. Completing the writer with the download exception makes
			// ReadAllAsync throw it to the consumer once buffered items are drained.
			_ = WaitDownloadCompletionCloseChannel(channel, downloadTasks);
			var reportRead = channel.Reader.ReadAllAsync(cancellationToken);
			long totalCount = 0;
			try
			{
				await foreach (var item in reportRead)
				{
					totalCount++;
					yield return item;
				}
			}
			finally
			{
				// Stops the download streams when the consumer leaves before the end.
				downloadCts.Cancel();
			}

			// Reached only when the consumer enumerates to the end; breaking out early skips these
			// log entries.
			_logger.LogInformation("Dataset transfer finished in {timestamp}, {count} items processed", sw.Elapsed, totalCount);
			await _jobSessionLog.LogInfoAsync("Report data collection has been finished", cancellationToken);
		}

		/// <summary>
		/// Downloads data from remote host and writes it to output channel.
		/// </summary>
		/// <typeparam name="T">Item type</typeparam>
		/// <param name="channel">Reading buffer</param>
		/// <param name="resourceId">Dataset id</param>
		/// <param name="dataItemProcessor">Downloaded data item processor</param>
		/// <param name="cancellationToken">Cancellation Token</param>
		/// <returns>Asynchronous task object</returns>
		private async Task FillChannel<T>(Channel<T> channel, Guid resourceId, IDataItemProcessorWorker? dataItemProcessor, CancellationToken cancellationToken)
		{
			// Returns control at once so the loop in CollectDataOrThrowAsync can start every
			// stream before any of them does network work.
			await Task.Yield();

			var streamResponse = await _reporterClient.ReadReportDataStreamAsync(resourceId, _sessionUid!.Value, cancellationToken);

			try
			{
				await foreach (var item in streamResponse.WithCancellation(cancellationToken))
				{
					// Null entries from the stream are skipped and are not counted in the consumer's
					// total.
					if (item != null)
					{
						var copy = JsonSerializer.Deserialize<T>(item);
						// The item is written before it is processed, so a processor may see an item
						// after the consumer already received it.
						await channel.Writer.WriteAsync(copy!, cancellationToken);
						dataItemProcessor?.Process(copy);
					}
				}

				// Each stream owns its own worker, so EndOfItems fires once per stream, only when that
				// stream ran to the end without throwing.
				dataItemProcessor?.EndOfItems();
			}
			finally
			{
				await streamResponse.DisposeAsync();
			}
		}

		private async Task WaitDownloadCompletionCloseChannel<T>(Channel<T> channel, IEnumerable<Task> tasks)
		{
			Exception? exception = null;
			try
			{
				await Task.WhenAll(tasks);
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Failed to download data with streaming");
				exception = ex;
			}

			// Runs once after all streams end, so the reader loop finishes only when every stream
			// has finished; a null exception completes normally.
			channel.Writer.Complete(exception);
		}

		protected virtual async Task<IReadOnlyCollection<object>> ReadDataBatch(Guid resourceId, int batchSize, CancellationToken cancellationToken)
		{
			return await _reporterClient.ReadReportDataAsync(resourceId, _sessionUid!.Value, batchSize, cancellationToken);

		}

		/// <summary>
		/// Creates and launches a task which invokes stored procedure
		/// </summary>
		/// <param name="sessionUid">Current dataset transfer session id</param>
		/// <param name="cancellationToken">Cancellation Token</param>
		/// <returns>Status of the started task</returns>
		protected abstract Task<RestTaskStatus> StartReportCollection(Guid sessionUid, CancellationToken cancellationToken);

		protected virtual async Task FinishSession(CancellationToken cancellationToken)
		{
			await _reporterClient.FinishSessionAsync(_sessionUid!.Value, cancellationToken);
		}

	}
}
