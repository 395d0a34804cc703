using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Collector.Extensions;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector
{
	/// <summary>
	/// Data set extractor that reads a resource prepared on the Reporter side page by page. The session
	/// UID is chosen by the caller: the Reporter prepares the data set under it, pages are read by it and
	/// the resource bound to it is released when the session ends.
	/// </summary>
	/// <typeparam name="T">Item type</typeparam>
	internal abstract class DataSetBatchExtractionSessionBase<T> : IAsyncDisposable
	{
		private readonly Guid _sessionUid;
		private readonly ILogger _logger;
		private readonly IJobSessionLog _jobSessionLog;
		protected readonly IReporterClient _reporterClient;
		private bool _isOpen;

		protected DataSetBatchExtractionSessionBase(Guid sessionUid, IReporterClient reporterClient, ILogger logger, IJobSessionLog jobSessionLog)
		{
			_sessionUid = sessionUid;
			_reporterClient = reporterClient;
			_logger = logger;
			_jobSessionLog = jobSessionLog;
		}

		public async Task OpenAsync(CancellationToken cancellationToken)
		{
			if (_isOpen)
				throw new InvalidOperationException("Unable to get report data from the Cyleno ONE Reporting service. Data transfer session is in progress.");

			_isOpen = true;
			await _jobSessionLog.LogInfoAsync($"Data transfer session {_sessionUid} with Cyleno ONE Reporting service is successfully established", cancellationToken);
		}

		/// <summary>
		/// Starts the preparation on the Reporter, waits until it is ready and then reads pages of
		/// batchSize items until a page comes back short.
		/// </summary>
		public IAsyncEnumerable<T> GetDataSetBatchedAsync(int batchSize, TimeSpan pollingRate, TimeSpan reporterRequestTimeout, CancellationToken cancellationToken)
		{
			if (!_isOpen)
				throw new InvalidOperationException("Unable to get report data from the Cyleno ONE Reporting service. A data transfer session must be initiated first.");

			return ReadBatchesAsync(batchSize, pollingRate, reporterRequestTimeout, cancellationToken);
		}

		public async ValueTask DisposeAsync()
		{
			if (_isOpen)
				await FinishSession(CancellationToken.None);
		}

		private async IAsyncEnumerable<T> ReadBatchesAsync(int batchSize, TimeSpan pollingRate, TimeSpan reporterRequestTimeout, [EnumeratorCancellation] CancellationToken cancellationToken)
		{
			await _jobSessionLog.LogInfoAsync("Cyleno ONE Reporting service is preparing data", cancellationToken);
			var status = await StartReportCollection(_sessionUid, cancellationToken);
			await status.WaitSuccessOrThrow(pollingRate, reporterRequestTimeout, _reporterClient, _logger, cancellationToken);
			await _jobSessionLog.LogInfoAsync("Cyleno ONE Reporting service is transferring data", cancellationToken);

			long totalCount = 0;
			IReadOnlyCollection<T> batch;
			do
			{
				// The data set is prepared under the session UID, so pages are read by it.
				batch = await ReadDataBatch(_sessionUid, batchSize, cancellationToken);
				foreach (var item in batch)
				{
					totalCount++;
					yield return item;
				}
			}
			while (batch.Count >= batchSize && batch.Count > 0);

			_logger.LogInformation("Dataset transfer finished, {count} items processed", totalCount);
			await _jobSessionLog.LogInfoAsync("Report data collection has been finished", cancellationToken);
		}

		/// <summary>
		/// Reads the next page of at most batchSize items of the prepared resource.
		/// </summary>
		protected abstract Task<IReadOnlyCollection<T>> ReadDataBatch(Guid resourceId, int batchSize, CancellationToken cancellationToken);

		/// <summary>
		/// Starts the preparation of the data set on the Reporter side.
		/// </summary>
		protected abstract Task<RestTaskStatus> StartReportCollection(Guid sessionUid, CancellationToken cancellationToken);

		protected abstract Task FinishSession(CancellationToken cancellationToken);
	}
}
