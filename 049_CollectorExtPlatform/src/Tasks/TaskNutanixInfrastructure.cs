/*
 * Collects inventory for one Nutanix infrastructure, named by InfrastructureId, through a
 * platform-service REST connector and stores it in persisted per-type collections. Each cycle of
 * UpdateCollections runs in order: refresh the infrastructure collection, confirm the configured
 * record is present and not lost, load policies, detect the service version, then load views, view
 * nodes, VMs and repositories. Failure at an early gate marks every reported collection failed and
 * ends the cycle. Classes this platform does not supply are exposed as empty collections.
 * OnInfrastructureRemoved waits on WorkingState for any running cycle, then drops the record and
 * empties the loaded collections.
 */
using System.Runtime.InteropServices;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Loaders;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Rest;
using JetBrains.Annotations;
using Serilog.Events;
using MelneRio.Collector;
using Cyleno.StructuredLogging;

// ReSharper disable once CheckNamespace
namespace Collector.ExtPlatform.Tasks
{
	public sealed class TaskNutanixInfrastructure : TaskBase
	{
		/// <summary>
		/// One loader per loaded type; each is built in the constructor from Log and Config and
		/// fills its matching collection during UpdateCollections.
		/// </summary>
		private readonly LoaderInfrastructures _loaderInfrastructures;
		private readonly LoaderViews _loaderViews;
		private readonly LoaderViewNodes _loaderViewNodes;
		private readonly LoaderVMs _loaderVMs;
		private readonly LoaderRepositories _loaderRepositories;
		private readonly LoaderPolicies _loaderPolicies;
		private readonly LoaderPolicySessions _loaderPolicySessions;
		private readonly LoaderVmPolicySessions _loaderVmPolicySessions;

		/// <summary>
		/// Always false, so Collections reports the empty session collections and the session
		/// loaders in UpdateCollections are skipped.
		/// </summary>
		[UsedImplicitly]
		private bool MustCollectSessions => false;

		/// <summary>
		/// Both arrays hold the same 16 entries except the two session slots. Neither includes
		/// _infrastructuresCol, which is why Run, Stop and OnInfrastructureRemoved handle it on
		/// their own. A new array is built on each read.
		/// </summary>
		protected override ICollection<ComCollectionBase> Collections => MustCollectSessions
			? new ComCollectionBase[]
			{
				_serversCol,
				_viewsCol,
				_viewNodesCol,
				_vmsCol,
				_dbsCol,
				_repositoriesCol,
				_policiesCol,
				_policySessionsCol,
				_vmPolicySessionsCol,
				_fsCol,
				_dynamoDbCol,
				_fsxCol,
				_redshiftCol,
				_redshiftServerlessCol,
				_cosmosDbsCol,
				_cloudSpannersCol
			}
			: new ComCollectionBase[]
			{
				_serversCol,
				_viewsCol,
				_viewNodesCol,
				_vmsCol,
				_dbsCol,
				_repositoriesCol,
				_policiesCol,
				_policySessionsEmptyCol,
				_vmPolicySessionsEmptyCol,
				_fsCol,
				_dynamoDbCol,
				_fsxCol,
				_redshiftCol,
				_redshiftServerlessCol,
				_cosmosDbsCol,
				_cloudSpannersCol
			};

		private readonly ComCollectionDefault _infrastructuresCol;
		private readonly ComCollectionDefault _viewsCol;
		private readonly ComCollectionDefault _viewNodesCol;
		private readonly ComCollectionDefault _vmsCol;
		private readonly ComCollectionDefault _repositoriesCol;
		private readonly ComCollectionDefault _policiesCol;
		/// <summary>
		/// Empty collections stand in for classes this task never loads, so they are reported with
		/// no records.
		/// </summary>
		private readonly ComCollectionEmpty _serversCol = new(ExpServer.ClassId);
		private readonly ComCollectionEmpty _dbsCol = new(ExpDatabase.ClassId);
		private readonly ComCollectionEmpty _fsCol = new(ExpFileshare.ClassId);
		private readonly ComCollectionEmpty _policySessionsEmptyCol = new(ExpPolicySession.ClassId);
		private readonly ComCollectionEmpty _vmPolicySessionsEmptyCol = new(ExpVmPolicySession.ClassId);
		private readonly ComCollectionIncremental _policySessionsCol;
		private readonly ComCollectionIncremental _vmPolicySessionsCol;
		private readonly ComCollectionEmpty _dynamoDbCol = new(ExpAwsDynamoDatabase.ClassId);
		private readonly ComCollectionEmpty _fsxCol = new(ExpAwsFsx.ClassId);
		private readonly ComCollectionEmpty _redshiftCol = new(ExpAwsRedshift.ClassId);
		private readonly ComCollectionEmpty _redshiftServerlessCol = new(ExpAwsRedshiftServerless.ClassId);
		private readonly ComCollectionEmpty _cosmosDbsCol = new(ExpAzureCosmosDatabase.ClassId);
		private readonly ComCollectionEmpty _cloudSpannersCol = new(ExpGoogleCloudSpanner.ClassId);
		/// <summary>
		/// Identifies this task's infrastructure record in _infrastructuresCol; the field reads
		/// InfrastructureId through a lambda at comparison time.
		/// </summary>
		private readonly IEquatableKey _infrastructureKey;

		public TaskNutanixInfrastructure(Guid taskId, CollectorExtPlatform collector, CollectorConfig config)
			: base(taskId, collector, config)
		{
			// A missing id stops construction, since every lookup and log message depends on it.
			if (string.IsNullOrWhiteSpace(InfrastructureId))
			{
				throw new InvalidOperationException("InfrastructureId is not set");
			}

			((IProperties)this)["Infrastructure"] = InfrastructureId;
			// The key's single Id field gets its value from the lambda rather than a copied
			// string.
			_infrastructureKey = new Key(ExpInfrastructure.ClassId, new Field(nameof(ExpInfrastructure.Id), () => InfrastructureId, typeof(string)));

			// Each collection is loaded or created by name and class id for this taskId, so stored
			// records can carry over between cycles.
			_infrastructuresCol = ComCollectionDefault.LoadOrCreateByColType("CollectionInfrastructures", taskId, ExpInfrastructure.ClassId, config, Log);
			_infrastructuresCol.RecordsChanged += _ => { };

			_viewsCol = ComCollectionDefault.LoadOrCreateByColType("CollectionViews", taskId, ExpView.ClassId, config, Log);
			_viewNodesCol = ComCollectionDefault.LoadOrCreateByColType("CollectionViewNodes", taskId, ExpViewNode.ClassId, config, Log);
			_vmsCol = ComCollectionDefault.LoadOrCreateByColType("CollectionVMs", taskId, ExpVm.ClassId, config, Log);
			_repositoriesCol = ComCollectionDefault.LoadOrCreateByColType("CollectionRepositories", taskId, ExpRepository.ClassId, config, Log);
			_policiesCol = ComCollectionDefault.LoadOrCreateByColType("CollectionPolicies", taskId, ExpPolicy.ClassId, config, Log);
			_policySessionsCol = ComCollectionIncremental.LoadOrCreateByColType("CollectionPolicySessions", taskId, ExpPolicySession.ClassId, config, Log);
			_vmPolicySessionsCol = ComCollectionIncremental.LoadOrCreateByColType("CollectionVmPolicySessions", taskId, ExpVmPolicySession.ClassId, config, Log);

			_loaderInfrastructures = new LoaderInfrastructures(Log, Config);
			_loaderViews = new LoaderViews(Log, Config);
			_loaderViewNodes = new LoaderViewNodes(Log, Config);
			_loaderVMs = new LoaderVMs(Log, Config);
			_loaderRepositories = new LoaderRepositories(Log, Config);
			_loaderPolicies = new LoaderPolicies(Log, Config);
			_loaderPolicySessions = new LoaderPolicySessions(Log, Config);
			_loaderVmPolicySessions = new LoaderVmPolicySessions(Log, Config);

		}

		protected override async Task<(ECollectionState, string)> UpdateCollections(CancellationToken cancel)
		{
			using var __ = Log.Operation("UpdateNutanixInfrastructureCollections", LogEventLevel.Verbose);
			// The connector is disposed when the cycle returns, on every exit path.
			using var restConnector = await MakeRestConnector();
			await _loaderInfrastructures.UpdateInfrastructures(_infrastructuresCol, restConnector, cancel);

			// First gate: a non-working infrastructure collection fails all reported collections
			// with its description and returns its own state.
			if (_infrastructuresCol.State != ECollectionState.Working)
			{
				Log.Warning($"Infrastructure collection update failed. Infrastructure is not working properly." +
				            $" State {_infrastructuresCol.State} {_infrastructuresCol.StateDescription}");
				foreach (var c in Collections)
				{
					c.SetFailState(_infrastructuresCol.StateDescription);
				}

				return (_infrastructuresCol.State, _infrastructuresCol.StateDescription);
			}

			var infrastructureRecord = _infrastructuresCol.State == ECollectionState.Working
				? _infrastructuresCol.FindRecord(_infrastructureKey)
				: null;
			// Second gate: a missing record, or one with a LossTime set, returns Failed. The
			// message includes the loss time, which is blank when the record is absent.
			if (_infrastructuresCol.State != ECollectionState.Working || infrastructureRecord == default ||
			    infrastructureRecord.LossTime != default)
			{
				var lossDescription = $"Infrastructure '{InfrastructureId}' is not available since {infrastructureRecord?.LossTime}";
				Log.Warning("Infrastructure collection update failed. Infrastructure is not working properly");
				foreach (var c in Collections)
				{
					c.SetFailState(lossDescription);
				}

				return (ECollectionState.Failed, lossDescription);
			}

			// The Id field comes from the stored record data, not from InfrastructureId; an empty
			// value means the platform has no matching entry.
			var id = infrastructureRecord?.RecordData?.Field(nameof(ExpInfrastructure.Id)) as string;
			if (string.IsNullOrEmpty(id))
			{
				var errDesc = $"Infrastructure '{InfrastructureId}' is not found in the platform service";
				Log.Error(errDesc);

				// Only ComCollectionDefault entries hold loaded records, so only views, view
				// nodes, VMs, repositories and policies are emptied. The state is returned as
				// RetryWhoops so the task tries again.
				if (Collections.OfType<ComCollectionDefault>().Any(c => c.AnyRecord()))
				{
					SetState(ETaskState.Update, "Removing collections records");

					foreach (var c in Collections.OfType<ComCollectionDefault>())
					{
						await c.EmptyCollection();
					}

				}

				return (ECollectionState.RetryWhoops, errDesc);
			}

			var res = true;

			// Policies act as a third gate. If their collection is not Working, every reported
			// collection is failed with the policy description and the remaining loaders do not
			// run.
			res &= await _loaderPolicies.UpdatePolicies(_policiesCol, id, restConnector, cancel);
			if (_policiesCol.State != ECollectionState.Working)
			{
				Log.Warning("First collection update failed. Infrastructure is not working properly");
				foreach (var c in Collections)
				{
					c.SetFailState(_policiesCol.StateDescription);
				}

				return (_policiesCol.State, _policiesCol.StateDescription);
			}

			var vmPlatformServiceVersion = await GetPlatformServiceVersion(restConnector, cancel);

			// Views and view nodes are loaded only for the Legacy service. For other versions
			// those collections are not refreshed in this cycle.
			if (vmPlatformServiceVersion == PlatformsServiceVersionsEnum.Legacy)
			{
				res &= await _loaderViews.UpdateViews(_viewsCol, id, restConnector, cancel);
				res &= await _loaderViewNodes.UpdateViewNodes(_viewNodesCol, _viewsCol, id, restConnector, cancel);
			}

			// VMs read both _viewNodesCol and the node mapping held by _loaderViewNodes, so they
			// must load after the view-node step. The version lets the loader choose its
			// behaviour.
			res &= await _loaderVMs.UpdateVMs(_vmsCol, _viewNodesCol, id, _loaderViewNodes.VmNodeIdToProtectionDomainNode,
				restConnector, vmPlatformServiceVersion, cancel);
			res &= await _loaderRepositories.UpdateRepositories(_repositoriesCol, id, restConnector, cancel);

			if (MustCollectSessions)
			{
				res &= await _loaderPolicySessions.UpdateCollection(_policySessionsCol, id, restConnector, cancel);
				res &= await _loaderVmPolicySessions.UpdateCollection(_vmPolicySessionsCol, id, restConnector, cancel);
			}

			// When a loader reports false, the first RetryWhoops collection takes priority over
			// the first RetryUnavailable one. For example, if VMs are RetryUnavailable and
			// repositories are RetryWhoops, the repositories' state is returned. If neither state
			// is found, the cycle still reports Working.
			if (!res)
			{
				var collectionWithError = Collections
					.FirstOrDefault(c => c.State == ECollectionState.RetryWhoops) ??
				                          Collections.FirstOrDefault(c =>
					                          c.State == ECollectionState.RetryUnavailable);
				if (collectionWithError is not null)
				{
					return (collectionWithError.State, collectionWithError.StateDescription);
				}
			}
			return (ECollectionState.Working, string.Empty);
		}

		public async Task OnInfrastructureRemoved()
		{
			using (Log.Operation(nameof(OnInfrastructureRemoved)))
			{
				if (Disposed)
				{
					return;
				}

				// WaitOne(0) only tests the handle without blocking. An unsignalled handle means a
				// cycle is running, so the method waits up to RestTimeoutSec seconds (30 gives
				// 30000 ms) and then throws TimeoutException.
				if (!WorkingState.WaitOne(0))
				{
					using (Log.Operation("Waiting collection cycle to finish"))
					{
						if (!WorkingState.WaitOne(Config.RestTimeoutSec * 1000))
						{
							throw new TimeoutException();
						}
					}
				}

				// Checked again because disposal may have happened during the wait.
				if (Disposed)
				{
					return;
				}

				// Rewrites the infrastructure collection with every record except this task's key,
				// instead of emptying it.
				await _infrastructuresCol.UpdateCollection(_infrastructuresCol.AllRecords
					.Select(r => r.RecordData)
					.Where(r => !r.Key.Equals(_infrastructureKey)));

				foreach (var c in Collections.OfType<ComCollectionDefault>().Where(c => c != _infrastructuresCol))
				{
					await c.EmptyCollection();
				}
			}
		}

		public override void Run(object? serviceController)
		{
			base.Run(serviceController);

			// _infrastructuresCol is started here after the base run. Any failure goes through
			// Log.SuppressException with a message naming the collection.
			Log.SuppressException($"Failed to run collection {_infrastructuresCol.Name}", () => _infrastructuresCol.Run());
		}

		public override void Stop()
		{
			base.Stop();

			// Mirrors Run: the infrastructure collection is stopped after the base stop.
			Log.SuppressException($"Failed to stop collection {_infrastructuresCol.Name}", () => _infrastructuresCol.Stop());
		}

		private async Task<PlatformsServiceVersionsEnum> GetPlatformServiceVersion(IRestConnector connector, CancellationToken cancel)
		{
			// RemoveRestBasePath sends the request to api/platformService/info without the
			// connector's usual base path.
			var res = await connector.SendAsync(new RestRequest
			    { UriRelative = $"api/platformService/info", RemoveRestBasePath = true }, cancel);

			Version? ver = null;
			if (!res.IsOk)
			{
				Log.Verbose("GetPlatformServiceVersion returned: {StatusCode} {ReasonPhrase}",
					res.StatusCode,
					res.ReasonPhrase);
			}
			
			// A failed request leaves ver null, and null maps to Legacy.
			if (res.IsOk)
			{
				ver = res.Value.ToVersionSafe("productVersion");
			}
			
			// A result of zero against 12.0.4 gives Legacy, against 12.5 gives V12_5, and any
			// other parsed version gives SomeNew. For example, productVersion 12.5 gives V12_5 and
			// 13.0 gives SomeNew.
			var enumVersion = ver == null || ver.CompareRightWay(new Version(12, 0, 4)) == 0 ? PlatformsServiceVersionsEnum.Legacy :
				ver.CompareRightWay(new Version(12, 5)) == 0 ? PlatformsServiceVersionsEnum.V12_5 : PlatformsServiceVersionsEnum.SomeNew;
			Log.Information("PlatformService version:{$PlSrvVersion} {PlsVersionEnum}", ver, enumVersion);
			return enumVersion;
		}
	}
}
