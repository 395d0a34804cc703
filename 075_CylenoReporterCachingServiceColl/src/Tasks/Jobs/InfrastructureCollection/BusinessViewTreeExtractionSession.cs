/*
 * Specializes RestResourceExtractionSession for Business View items by supplying two hooks:
 * starting the reporter's data preparation task and reading one page of prepared items.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.InfrastructureCollection
{
	internal sealed class BusinessViewTreeExtractionSession : RestResourceExtractionSession<BusinessViewItem>
	{
		public BusinessViewTreeExtractionSession(Guid sessionUid, IReporterClient reporterClient, ILogger logger,
			IJobSessionLog jobSessionLog) : base(sessionUid, reporterClient, logger, jobSessionLog)
		{
		}

		/// <summary>
		/// The session uid is passed through as the preparation task's id, and the client's
		/// RestTaskStatus is returned unchanged.
		/// </summary>
		protected override Task<RestTaskStatus> StartReportCollection(Guid sessionUid,
			CancellationToken cancellationToken)
		{
			return _reporterClient.StartBusinessViewDataPreparationTaskAsync(sessionUid, cancellationToken);
		}

		/// <summary>
		/// Requests one page sized by batchSize for the given resource id; the await only unwraps
		/// the client's task.
		/// </summary>
		protected override async Task<IReadOnlyCollection<BusinessViewItem>> ReadDataBatch(Guid resourceId,
			int batchSize, CancellationToken cancellationToken)
		{
			return await _reporterClient.GetBusinessViewPageAsync(resourceId, batchSize, cancellationToken);
		}
	}
}
