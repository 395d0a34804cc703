using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector
{
	/// <summary>
	/// Streams one data set of a report resource that the Reporter prepares for a request.
	/// </summary>
	internal sealed class DataSetExtractionSession : DataSetStreamExtractionSessionBase
	{
		private readonly DataSetRequest _request;

		public DataSetExtractionSession(DataSetRequest request, IReporterClient reporterClient, ILogger logger, IJobSessionLog jobSessionLog)
			: base(reporterClient, logger, jobSessionLog)
		{
			_request = request;
		}

		/// <summary>
		/// This starts the Reporter's ordinary collecting task for the request under the session
		/// uid. The cached variant calls StartCachedReportDataCollectingTaskAsync instead.
		/// </summary>
		protected override Task<RestTaskStatus> StartReportCollection(Guid sessionUid, CancellationToken cancellationToken)
			=> _reporterClient.StartReportDataCollectingTaskAsync(_request, sessionUid, cancellationToken);
	}
}
