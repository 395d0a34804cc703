/*
 * Runs a collection task for one Azure infrastructure, identified by InfrastructureId. Each cycle
 * refreshes the infrastructure collection over a REST connector. Only when that collection is
 * working and holds a live record for this id does the task load servers and VMs, and then
 * databases, fileshares and, when the version check passes, Cosmos databases. A failed, lost or
 * missing infrastructure instead puts every client collection into a fail state, or empties the
 * default ones. The infrastructure collection is not in Collections, so Run and Stop start and
 * stop it separately, and OnInfrastructureRemoved waits for the working cycle before dropping its
 * record.
 */
using Collector.ExtPlatform.ComModels;
using Serilog;
using Serilog.Events;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;
using Collector.ExtPlatform.Models;
using MelneRio.Collector;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.Loaders;
using Cyleno.Net;


#nullable enable

namespace Collector.ExtPlatform.Tasks
{
    public sealed class TaskAzureInfrastructure : TaskBase
    {
        #region Constructor

        /// <summary>
        /// Throws when InfrastructureId is blank, because the key, the property entry and every
        /// loader call below depend on it.
        /// </summary>
        public TaskAzureInfrastructure(Guid taskId, CollectorExtPlatform collector, CollectorConfig config) : base(taskId, collector, config)
        {
            if (string.IsNullOrWhiteSpace(InfrastructureId))
                throw new InvalidOperationException("InfrastructureId is not set");
            ((IProperties)this)["Infrastructure"] = InfrastructureId;

            // The key's Id field is given a delegate that reads InfrastructureId, not a value
            // captured at this point.
            _infrastructureKey = new Key(ExpInfrastructure.ClassId, new Field("Id", () => InfrastructureId, typeof(string)));
            _infrastructuresCol = ComCollectionDefault.LoadOrCreateByColType("CollectionInfrastructures", taskId,
                ExpInfrastructure.ClassId, config, Log);
            _infrastructuresCol.RecordsChanged += _ => { };

            _serversCol = ComCollectionDefault.LoadOrCreateByColType("CollectionServers", taskId,
                ExpServer.ClassId, config, Log);
            // VMs, databases, fileshares and Cosmos databases use composite collections, while
            // servers use a default one, which affects which collections the
            // OfType<ComCollectionDefault>() clean-ups reach.
            _vmsCol = ComCollectionComposite.LoadOrCreate("CollectionVMs", taskId, ExpVm.ClassId, config, Log);
            _dbsCol = ComCollectionComposite.LoadOrCreate("CollectionDatabases", taskId, ExpDatabase.ClassId, config,
                Log);
            _fsCol = ComCollectionComposite.LoadOrCreate("CollectionFileshares", taskId, ExpFileshare.ClassId, config,
                Log);
            _cosmosDbsCol = ComCollectionComposite.LoadOrCreate("CollectionAzureCosmosDatabase", taskId, ExpAzureCosmosDatabase.ClassId, config, Log);

            _azureLoader = new AzureLoader(Config, Log);
            _loaderInfrastructures = new LoaderInfrastructures(Log, Config);
            _loaderViews = new LoaderViews(Log, Config);
            _loaderViewNodes = new LoaderViewNodes(Log, Config);

        }
        #endregion
        #region Properties
        /// <summary>
        /// Builds a new array on every read. The result leaves out _infrastructuresCol, so fail
        /// states and clean-ups over Collections never touch the infrastructure collection itself.
        /// </summary>
        protected override ICollection<ComCollectionBase> Collections => new ComCollectionBase[] { _serversCol, _viewsCol, _viewNodesCol, _vmsCol, _dbsCol, _fsCol, _cosmosDbsCol, _policiesCol, _policySessionsCol, _vmPolicySessionsCol, _repositoriesCol, _dynamoDbCol, _fsxCol, _redshiftCol, _redshiftServerlessCol, _cloudSpannersCol };
        #endregion
		#region Fields
        private readonly IEquatableKey _infrastructureKey;

        private readonly ComCollectionDefault _infrastructuresCol;
        private readonly ComCollectionDefault _serversCol;
        /// <summary>
        /// Placeholder collections, typed only by class id, for kinds this task never loads. They
        /// still take part in the fail-state loops through Collections.
        /// </summary>
        private readonly ComCollectionEmpty _viewsCol = new ComCollectionEmpty(ExpView.ClassId);
        private readonly ComCollectionEmpty _viewNodesCol = new ComCollectionEmpty(ExpViewNode.ClassId);
        private readonly ComCollectionComposite _vmsCol;
        private readonly ComCollectionComposite _dbsCol;
        private readonly ComCollectionComposite _fsCol;
        private readonly ComCollectionComposite _cosmosDbsCol;
        private readonly ComCollectionEmpty _policiesCol = new ComCollectionEmpty(ExpPolicy.ClassId);
        private readonly ComCollectionEmpty _policySessionsCol = new ComCollectionEmpty(ExpPolicySession.ClassId);
        private readonly ComCollectionEmpty _vmPolicySessionsCol = new ComCollectionEmpty(ExpVmPolicySession.ClassId);
        private readonly ComCollectionEmpty _repositoriesCol = new ComCollectionEmpty(ExpRepository.ClassId);
        private readonly ComCollectionEmpty _dynamoDbCol = new ComCollectionEmpty(ExpAwsDynamoDatabase.ClassId);
        private readonly ComCollectionEmpty _fsxCol = new ComCollectionEmpty(ExpAwsFsx.ClassId);
        private readonly ComCollectionEmpty _redshiftCol = new ComCollectionEmpty(ExpAwsRedshift.ClassId);
        private readonly ComCollectionEmpty _redshiftServerlessCol = new ComCollectionEmpty(ExpAwsRedshiftServerless.ClassId);
        private readonly ComCollectionEmpty _cloudSpannersCol = new ComCollectionEmpty(ExpGoogleCloudSpanner.ClassId);

        private readonly AzureLoader _azureLoader;
        private readonly LoaderInfrastructures _loaderInfrastructures;
        private readonly LoaderViews _loaderViews;
        private readonly LoaderViewNodes _loaderViewNodes;
        #endregion
        #region Task abstract functions implementation

        protected override async Task<(ECollectionState, string)> UpdateCollections(CancellationToken cancel)
        {
            using var operation = Log.Operation("UpdateAzureInfrastructureCollections", LogEventLevel.Verbose);

            // The connector lives until the method returns, so every loader call below shares the
            // same connection.
            using var httpClient = await MakeRestConnector();

            // This must run first, because every later branch decides what to do from this
            // collection's state and records.
            await _loaderInfrastructures.UpdateInfrastructures(_infrastructuresCol, httpClient, cancel);

            // If the infrastructure list itself did not load, every client collection takes its
            // description and the task reports the same state.
            if (_infrastructuresCol.State != ECollectionState.Working)
            {
                Log.Warning("Infrastructure collection update failed. Infrastructure is not working properly." +
                            $" State {_infrastructuresCol.State} {_infrastructuresCol.StateDescription}");
                foreach (var c in Collections)
                    c.SetFailState(_infrastructuresCol.StateDescription);

                return (_infrastructuresCol.State, _infrastructuresCol.StateDescription);
            }

            // The result is null when no record matches this infrastructure's key.
            var infr = _infrastructuresCol.State == ECollectionState.Working ? _infrastructuresCol.FindRecord(_infrastructureKey) : null;
            // A record with a LossTime set counts as unavailable, so every client collection is
            // marked failed with a description of the loss instead of being loaded.
            if (_infrastructuresCol.State != ECollectionState.Working || infr is { LossTime: not null })
            {
                var lossDescription = $"Infrastructure '{InfrastructureId}' is not available since {infr?.LossTime}";
                Log.Warning("Infrastructure collection update failed. Infrastructure is not working properly");
                foreach (var c in Collections)
                    c.SetFailState(lossDescription);

                return (ECollectionState.Failed, lossDescription);
            }

            // This branch is taken when the record is null, or when its Id field is empty or not a
            // string. The method returns Removed here without loading any client collection.
            if (string.IsNullOrEmpty(infr?.RecordData?.Field("Id") as string))
            {
                var stateDescription = $"Infrastructure '{InfrastructureId}' is not found in the platform service";
                Log.Error(stateDescription);

                // Emptying happens only if some default collection still has records, so the
                // Processing state is set only when there is something to remove. In that case all
                // default collections are emptied, including ones that are already empty.
                if (Collections.OfType<ComCollectionDefault>().Any(c => c.AnyRecord()))
                {
                    SetState(ETaskState.Processing, "Removing collections records");
                    foreach (var colWithRecords in Collections.OfType<ComCollectionDefault>())
                        await colWithRecords.EmptyCollection();
                }

                //No sense in updating client collections if infrastructure collection is failed/removed
                return (ECollectionState.Removed, stateDescription);
            }

            bool isOk = true;
            // Only the servers-and-VMs result feeds isOk; the later calls in the servers branch do
            // not change it.
            isOk &= await _azureLoader.GetServersAndVmsAsync(_serversCol, _vmsCol, InfrastructureId, httpClient, cancel);

            // Databases, fileshares and Cosmos databases are loaded against _serversCol, so they
            // are skipped when the server list did not load.
            if (_serversCol.State == ECollectionState.Working)
            {
                await _azureLoader.UpdateDatabasesAsync(_dbsCol, _serversCol, InfrastructureId, httpClient, cancel);
                await _azureLoader.UpdateFilesharesAsync(_fsCol, _serversCol, InfrastructureId, httpClient, cancel);

                // Cosmos databases are collected when the platform service version compares at or
                // above 13.0.0, or when DebugForceCollectV12AsV13 is set. For example, a 12.x
                // version is skipped unless that flag is on.
                if (global::Collector.ExtPlatform.Extensions.OtherExtensions.CompareRightWay((await VbrClient.GetPlatformServiceInfoAsync()).VbrVersion, new Version(13, 0, 0)) >= 0 || Config.DebugForceCollectV12AsV13)
                    await _azureLoader.UpdateCosmosDatabasesAsync(_cosmosDbsCol, _serversCol, InfrastructureId, httpClient, cancel);
            }

            // After a servers/VMs failure, the first Removed collection's state wins, then the
            // first Failed one. If neither exists, execution falls through to Working with an
            // empty description.
            if (!isOk)
            {
                var collWithState =
                    Collections.FirstOrDefault(c => c.State == ECollectionState.Removed) ??
                    Collections.FirstOrDefault(c => c.State == ECollectionState.Failed);
                if (collWithState != null)
                    return (collWithState.State, collWithState.StateDescription);
            }

            return (ECollectionState.Working, string.Empty);
        }
        #endregion

        public async Task OnInfrastructureRemoved()
        {
            using var operation = Log.Operation();

            if (Disposed)
                return;

            // WaitOne(0) checks without blocking whether the working cycle is idle. Otherwise the
            // method waits RestTimeoutSec seconds (30 gives 30000 ms) and throws TimeoutException
            // if the wait runs out.
            if (!WorkingState.WaitOne(0, true))
            {
                using (Log.Operation("Waiting collection cycle to finish"))
                {
                    if (!WorkingState.WaitOne(Config.RestTimeoutSec * 1000, true))
                        throw new TimeoutException();
                }
            }

            // Checked again because the task can be disposed during the wait.
            if (Disposed)
                return;

            // Rewrites the infrastructure collection with every record except this
            // infrastructure's key, keeping the other infrastructures' records.
            await _infrastructuresCol.UpdateCollection(
                _infrastructuresCol.AllRecords.Select(r => r.RecordData).Where(r => !r.Key.Equals(_infrastructureKey))
                , 0, true);
            // Empties each default client collection, leaving the infrastructure collection to the
            // update above.
            foreach (var col in Collections.OfType<ComCollectionDefault>().Where(c => c != _infrastructuresCol))
                await col.EmptyCollection();
        }

        public override void Run(object serviceController)
        {
            // The base run comes first. The infrastructure collection, which Collections does not
            // list, is then started here, with any exception passed to Log.SuppressException under
            // a message naming the collection.
            base.Run(serviceController);
            Log.SuppressException($"Failed to run collection {_infrastructuresCol.Name}", _infrastructuresCol.Run);
        }

        public override void Stop()
        {
            // Mirrors Run: the base task stops first, then the infrastructure collection, with its
            // exception handled the same way.
            base.Stop();
            Log.SuppressException($"Failed to stop collection {_infrastructuresCol.Name}", () => _infrastructuresCol.Stop());
        }

    }
}
