/*
 * Refreshes the servers, VMs, databases and Cloud Spanner collections of one Google infrastructure
 * through GoogleLoader, over a REST connector pinned to the Google REST version, and folds their
 * states into one task result. The constructor requires a non-blank InfrastructureId, stores it as
 * the "Infrastructure" property and loads or creates the four persisted collections. Databases and
 * Cloud Spanner are updated only after the servers collection ends Ok, and both loaders receive
 * the servers collection as input. The ComCollectionEmpty fields stand for object classes this
 * task does not collect; they appear in Collections but no code here fills them.
 */
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Loaders;
using Collector.ExtPlatform.Models;

using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector;

using Serilog;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Tasks
{
	public class TaskGoogleInfrastructure : TaskBase
	{
		private readonly GoogleLoader _googleLoader;

		private readonly ComCollectionDefault _serversCol;
		private readonly ComCollectionComposite _vmsCol;
		private readonly ComCollectionComposite _dbsCol;
		private readonly ComCollectionComposite _cloudSpannersCol;

		private readonly ComCollectionEmpty _fsCol = new ComCollectionEmpty(ExpFileshare.ClassId);

		private readonly ComCollectionEmpty _viewsCol          = new ComCollectionEmpty(ExpView.ClassId);
		private readonly ComCollectionEmpty _viewNodesCol      = new ComCollectionEmpty(ExpViewNode.ClassId);
		private readonly ComCollectionEmpty _policiesCol       = new ComCollectionEmpty(ExpPolicy.ClassId);
		private readonly ComCollectionEmpty _policySessionsCol = new ComCollectionEmpty(ExpPolicySession.ClassId);
		private readonly ComCollectionEmpty _vmPolicySessionsCol = new ComCollectionEmpty(ExpVmPolicySession.ClassId);
		private readonly ComCollectionEmpty _repositoriesCol   = new ComCollectionEmpty(ExpRepository.ClassId);

		private readonly ComCollectionEmpty _dynamoDbCol       = new ComCollectionEmpty(ExpAwsDynamoDatabase.ClassId);
		private readonly ComCollectionEmpty _fsxCol            = new ComCollectionEmpty(ExpAwsFsx.ClassId);
		private readonly ComCollectionEmpty _redshiftCol       = new ComCollectionEmpty(ExpAwsRedshift.ClassId);
		private readonly ComCollectionEmpty _redshiftServerlessCol = new ComCollectionEmpty(ExpAwsRedshiftServerless.ClassId);
		private readonly ComCollectionEmpty _cosmosDbsCol      = new ComCollectionEmpty(ExpAzureCosmosDatabase.ClassId);

		/// <summary>
		/// Order matters: when the update reports failure, the first Failed collection in this list
		/// supplies the result, and only if none is Failed does the first Warning one.
		/// </summary>
		protected override System.Collections.Generic.ICollection<ComCollectionBase> Collections => [
			_serversCol,
			_vmsCol,
			_dbsCol,
			_cloudSpannersCol,
			_viewsCol,
			_viewNodesCol,
			_policiesCol,
			_policySessionsCol,
			_vmPolicySessionsCol,
			_repositoriesCol,
			_fsCol,
			_dynamoDbCol,
			_fsxCol,
			_redshiftCol,
			_redshiftServerlessCol,
			_cosmosDbsCol,
		];

		public TaskGoogleInfrastructure(Guid taskId, CollectorExtPlatform collector, CollectorConfig config)
		 : base(taskId, collector, config)
		{
			// Checked before any collection is created, because every loader call and the
			// "Infrastructure" property depend on this id.
			if (string.IsNullOrWhiteSpace(InfrastructureId))
			{
				throw new InvalidOperationException("InfrastructureId is not set");
			}

			((IProperties)this)["Infrastructure"] = InfrastructureId;

			_serversCol       = ComCollectionDefault.LoadOrCreateByColType("CollectionServers", taskId, ExpServer.ClassId, config, Log);
			_vmsCol           = ComCollectionComposite.LoadOrCreate("CollectionVMs", taskId, ExpVm.ClassId, config, Log);
			_dbsCol           = ComCollectionComposite.LoadOrCreate("CollectionDatabases", taskId, ExpDatabase.ClassId, config, Log);
			_cloudSpannersCol = ComCollectionComposite.LoadOrCreate("CollectionGoogleCloudSpanners", taskId, ExpGoogleCloudSpanner.ClassId, config, Log);

			_googleLoader = new GoogleLoader(Config, Log);
		}

		protected override async Task<(ECollectionState, string)> UpdateCollections(CancellationToken cancel)
		{
			using (Log.Operation("UpdateGoogleInfrastructureCollections"))
			{
				using var connector = await MakeRestConnector([ConstantsExtPlatform.GoogleRestVersion]);

				bool updateStatus = true;
				// Only the GetServers result feeds updateStatus; database and Cloud Spanner
				// outcomes reach the result only through collection states, and only when this is
				// false.
				updateStatus &= await _googleLoader.GetServers(_serversCol, _vmsCol, InfrastructureId, connector, cancel);

				if (_serversCol.State == ECollectionState.Ok)
				{
					await _googleLoader.UpdateDatabasesAsync(_dbsCol, _serversCol, InfrastructureId, connector, cancel);

					var platformServiceInfo = await VbrClient.GetPlatformServiceInfoAsync();
					// Cloud Spanner is collected when the version reported by VbrClient compares
					// at or above 13.0.0, or when DebugForceCollectV12AsV13 is set.
					if (platformServiceInfo.VbrVersion.CompareRightWay(new Version(13, 0, 0)) >= 0 || Config.DebugForceCollectV12AsV13)
					{
						await _googleLoader.UpdateCloudSpannerAsync(_cloudSpannersCol, _serversCol, InfrastructureId, connector, cancel);
					}
				}

				if (!updateStatus)
				{
					// For example, if GetServers returned false, _serversCol is Warning and
					// _dbsCol is Failed, the Failed state of _dbsCol is returned, because Failed
					// collections are searched first.
					if (Collections.FirstOrDefault(c => c.State == ECollectionState.Failed) is { } fc)
					{
						return (fc.State, fc.StateDescription);
					}
					if (Collections.FirstOrDefault(c => c.State == ECollectionState.Warning) is { } wc)
					{
						return (wc.State, wc.StateDescription);
					}
				}
				// Reached when GetServers succeeded, whatever other collections hold, or when it
				// failed but no collection is Failed or Warning; either way the result is Ok with
				// an empty description.
				return (ECollectionState.Ok, string.Empty);
			}
		}
	}
}
