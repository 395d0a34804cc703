using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector
{
	/// <summary>
	/// Streams the collecting data set of a report that the caching service stores.
	/// </summary>
	internal sealed class CachedDataSetExtractionSession : DataSetStreamExtractionSessionBase
	{
		private readonly CachedDataSetRequest _request;

		public CachedDataSetExtractionSession(CachedDataSetRequest request, IReporterClient reporterClient, ILogger logger, IJobSessionLog jobSessionLog)
			: base(reporterClient, logger, jobSessionLog)
		{
			_request = request;
		}

		/// <summary>
		/// This differs from DataSetExtractionSession only in this start call. It asks the Reporter
		/// for the cached collecting task of the request under the given session uid.
		/// </summary>
		protected override Task<RestTaskStatus> StartReportCollection(Guid sessionUid, CancellationToken cancellationToken)
			=> _reporterClient.StartCachedReportDataCollectingTaskAsync(_request, sessionUid, cancellationToken);
	}
}
