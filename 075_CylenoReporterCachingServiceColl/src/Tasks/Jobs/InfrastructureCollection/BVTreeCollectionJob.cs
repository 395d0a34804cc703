/*
 * Reads the Business View tree from the reporter client and bulk-saves it into one reporter's data
 * set repository, then records BVTree as the infrastructure type in collector settings. Items flow
 * lazily: a private async iterator opens an extraction session and streams its items straight into
 * the repository's bulk save, so reading and writing interleave.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Collector.Jobs;
using Cyleno.Reporter.CachingService.Collector.Tasks.Factories;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Infrastructure;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Extensions;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.Exceptions;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Resources;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.InfrastructureCollection
{
	internal sealed class BVTreeCollectionJob : ITaskJob
	{
		/// <summary>
		/// Kept whole because its Logger is read later, at enumeration time; the other dependencies
		/// are copied out once in the constructor.
		/// </summary>
		private readonly InfrastructureCollectionJobContext _jobContext;
		private readonly Guid _reporterUid;
		private readonly ReportCollectingConfiguration _collectingConfiguration;
		private readonly IReporterClient _reporterClient;
		private readonly IRepositoryFactory _repositoryFactory;

		public BVTreeCollectionJob(InfrastructureCollectionJobContext jobContext)
		{
			_jobContext = jobContext;
			_reporterUid = _jobContext.ReporterUid;
			_collectingConfiguration = _jobContext.CollectingConfiguration;
			_reporterClient = _jobContext.ReporterClient;
			_repositoryFactory = _jobContext.RepositoryFactory;
		}

		public string JobName => "Business View data collection";

		/// <summary>
		/// Nothing runs until the consumer enumerates; EnumeratorCancellation merges any token
		/// given to GetAsyncEnumerator into cancellationToken.
		/// </summary>
		private async IAsyncEnumerable<BusinessViewItem> BVTreeBatchedEnumerable(IJobSessionLog jobSessionLog,
			[System.Runtime.CompilerServices.EnumeratorCancellation]
			CancellationToken cancellationToken)
		{
			await jobSessionLog.LogInfoAsync("Reading data provided by the Cyleno ONE Reporter service", cancellationToken);
			// Because of await using inside the iterator, the session is disposed when enumeration
			// completes, throws or is abandoned; a fresh Guid gives each run its own session id.
			await using var session =
 new BusinessViewTreeExtractionSession(Guid.NewGuid(), _reporterClient,
				_jobContext.Logger, jobSessionLog);

			await session.OpenAsync(cancellationToken);

			// Reading uses CollectBatchSize, polling rate and timeout from configuration, and each
			// item is re-yielded singly.
			await foreach (var item in session.GetDataSetBatchedAsync(_collectingConfiguration.CollectBatchSize,
				             _collectingConfiguration.ReporterTaskPollingRate,
				             _collectingConfiguration.ReporterDataRequestTimeout, cancellationToken))
			{
				yield return item;
			}
		}

		public async Task ExecuteAsync(IJobSessionLog jobSessionLog, CancellationToken cancellationToken)
		{
			// Writing is grouped by DbWriteBatchSize, independent of the read batch size.
			int batchSize = _collectingConfiguration.DbWriteBatchSize;
			// Collect and write data
			var resultBatches = BVTreeBatchedEnumerable(jobSessionLog, cancellationToken);
			using(var repository = _repositoryFactory.CreateDataSetRepository(_reporterUid, null))
			{
				// Enumerating resultBatches here opens the session and pulls items; if reading or
				// saving throws, the settings update below is skipped.
				await repository.Value.SaveBusinessViewItemsBulkAsync(resultBatches, batchSize, jobSessionLog,
				cancellationToken);

				// Update collector settings information
				using(var settingsRepository = _repositoryFactory.CreateCollectorSettingsRepository(_reporterUid))
				await settingsRepository.Value.SaveInfrastructureCollectorSettings(new InfrastructureCollectorSettings
				{
					InfrastructureType = EInfrastructureType.BVTree
				}, cancellationToken);
			}
		}
	}
}
