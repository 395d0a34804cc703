/*
 * Collects one AWS infrastructure's inventory into persistent collections. The constructor loads
 * or creates each collection by name and task id. Each update builds a REST connector whose
 * version header follows the platform's reported version, then loads servers and VMs first. When
 * the server collection ends Ready, further collections are filled against it, gated by platform
 * version. The sixteen entries in Collections are the task's collections as exposed to TaskBase,
 * and their order also decides which collection's state is reported when the server/VM load fails.
 */
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.ComModels.ExtPlatformModels;
using Collector.ExtPlatform.Extensions;
using Collector.ExtPlatform.InventoryModels;
using Collector.ExtPlatform.Loaders;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Rest;
using MelneRio.Collector;
using MelneRio.Collector.Foundation.Database;
using MelneRio.Collector.Sql;
using MelneRio.Collector.Tasks;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Tasks;

public class TaskAwsInfrastructure : TaskBase
{
    private readonly AwsLoader _awsLoader;
    private readonly ComCollectionDefault _serversCol;
    private readonly ComCollectionComposite _vmsCol;
    private readonly ComCollectionComposite _dbsCol;
    private readonly ComCollectionComposite _fsCol;
    private readonly ComCollectionComposite _dynamoDbCol;
    private readonly ComCollectionComposite _fsxCol;
    private readonly ComCollectionComposite _redshiftCol;
    private readonly ComCollectionComposite _redshiftServerlessCol;

    /// <summary>
    /// A new array is built on each access. The servers collection comes first, so it wins the
    /// Invalid/Failed search at the end of UpdateCollections.
    /// </summary>
    protected override ICollection<ComCollectionBase> Collections => new ComCollectionBase[]
    {
        _serversCol,
        _vmsCol,
        _dbsCol,
        _dynamoDbCol,
        _redshiftCol,
        _redshiftServerlessCol,
        _fsCol,
        _fsxCol,
        _viewsCol,
        _viewNodesCol,
        _policiesCol,
        _policySessionsCol,
        _vmPolicySessionsCol,
        _repositoriesCol,
        _cosmosDbsCol,
        _cloudSpannersCol
    };

    /// <summary>
    /// These eight are built from a class id alone. They are listed in Collections but never handed
    /// to the loader here.
    /// </summary>
    private readonly ComCollectionEmpty _viewsCol = new(ExpView.ClassId);
    private readonly ComCollectionEmpty _viewNodesCol = new(ExpViewNode.ClassId);
    private readonly ComCollectionEmpty _policiesCol = new(ExpPolicy.ClassId);
    private readonly ComCollectionEmpty _policySessionsCol = new(ExpPolicySession.ClassId);
    private readonly ComCollectionEmpty _vmPolicySessionsCol = new(ExpVmPolicySession.ClassId);
    private readonly ComCollectionEmpty _repositoriesCol = new(ExpRepository.ClassId);
    private readonly ComCollectionEmpty _cosmosDbsCol = new(ExpAzureCosmosDatabase.ClassId);
    private readonly ComCollectionEmpty _cloudSpannersCol = new(ExpGoogleCloudSpanner.ClassId);

    public TaskAwsInfrastructure(Guid taskId, CollectorExtPlatform collector, CollectorConfig config)
        : base(taskId, collector, config)
    {
        // Checked before any collection is loaded, so a task without an infrastructure id fails at
        // construction rather than during an update.
        if(string.IsNullOrWhiteSpace(InfrastructureId)) throw new InvalidOperationException("InfrastructureId is not set");

        ((IProperties)this)["Infrastructure"] = InfrastructureId;

        // Each collection is loaded or created under its own name for this task id; only servers
        // use the default collection type, the rest are composite.
        _serversCol = ComCollectionDefault.LoadOrCreateByColType(
            "CollectionServers", taskId, ExpServer.ClassId, config, Log);

        _vmsCol = ComCollectionComposite.LoadOrCreate(
            "CollectionVMs", taskId, ExpVm.ClassId, config, Log);

        _dbsCol = ComCollectionComposite.LoadOrCreate(
            "CollectionDatabases", taskId, ExpDatabase.ClassId, config, Log);

        _fsCol = ComCollectionComposite.LoadOrCreate(
            "CollectionFileshares", taskId, ExpFileshare.ClassId, config, Log);

        _dynamoDbCol = ComCollectionComposite.LoadOrCreate(
            "CollectionAwsDynamoDb", taskId, ExpAwsDynamoDatabase.ClassId, config, Log);

        _fsxCol = ComCollectionComposite.LoadOrCreate(
            "CollectionAwsFsx", taskId, ExpAwsFsx.ClassId, config, Log);

        _redshiftCol = ComCollectionComposite.LoadOrCreate(
            "CollectionAwsRedshift", taskId, ExpAwsRedshift.ClassId, config, Log);

        _redshiftServerlessCol = ComCollectionComposite.LoadOrCreate(
            "CollectionAwsRedshiftServerless", taskId, ExpAwsRedshiftServerless.ClassId, config, Log);

        _awsLoader = new AwsLoader(Config, Log);
    }

    protected override async Task<(ECollectionState, string)> UpdateCollections(CancellationToken cancel)
    {
        using var logOp = Log.Operation("UpdateAwsInfrastructureCollections");

        var productHeaderVersion = (await VbrClient.GetPlatformServiceInfoAsync()).VbrVersion;
        
        // The REST version header is picked from the platform version so the connector's calls use
        // a matching API revision.
        RestHeader restVersionHeader = ConstantsExtPlatform.GetAwsRestVersionHeader(productHeaderVersion);

        // The debug flag replaces that header with a fixed revision, and further down it also
        // opens the version-13 block whatever version was reported.
        if (Config.DebugForceCollectV12AsV13)
        {
            restVersionHeader = new RestXApiVersionHeader("1.0-rev10");
        }

        var sessionHeaders = new RestHeader[]
        {
            restVersionHeader
        };

        using var connector = await MakeRestConnector(sessionHeaders);

        // The service version is only logged when found; a null result does not stop the update.
        var cmmVersion = await CommonLoader.TryGetPlatfromServiceVersionAsync(connector, cancel, Log);
        if (cmmVersion != null) Log.Information($"{cmmVersion}");

        // Only the server/VM load feeds this flag; the results of the later loaders are not
        // combined into it.
        var updateStatus = true;

        updateStatus &= await _awsLoader.GetServersAndVmsAsync(_serversCol,
            _vmsCol,
            InfrastructureId,
            connector,
            productHeaderVersion,
            cancel);

        // Every later loader receives the server collection, so they run only once it is Ready;
        // otherwise only servers and VMs are touched in this pass.
        if (_serversCol.State == ECollectionState.Ready)
        {
            // Version gates, traced: a reported 12.4 loads databases and fileshares and skips the
            // next block, 13.0 or above loads all six, and 11.x loads neither unless the debug
            // flag opens the second block.
            if (productHeaderVersion.CompareRightWay(new Version(12, 0, 0)) >= 0)
            {
                await _awsLoader.UpdateDatabasesAsync(_dbsCol,
                    _serversCol,
                    InfrastructureId,
                    connector,
                    cancel);

                await _awsLoader.UpdateFilesharesAsync(_fsCol,
                    _serversCol,
                    InfrastructureId,
                    connector,
                    cancel);
            }
            
            if (productHeaderVersion.CompareRightWay(new Version(13, 0, 0)) >= 0
                || Config.DebugForceCollectV12AsV13)
            {
                await _awsLoader.UpdateDynamoDatabasesAsync(_dynamoDbCol,
                    _serversCol,
                    InfrastructureId,
                    connector,
                    cancel);

                await _awsLoader.UpdateFsxAsync(_fsxCol,
                    _serversCol,
                    InfrastructureId,
                    connector,
                    cancel);

                await _awsLoader.UpdateRedshiftColAsync(_redshiftCol,
                    _serversCol,
                    InfrastructureId,
                    connector,
                    cancel);

                await _awsLoader.UpdateRedshiftServerlessColAsync(_redshiftServerlessCol,
                    _serversCol,
                    InfrastructureId,
                    connector,
                    cancel);
            }
        }

        if (!updateStatus)
        {
            // The first Invalid collection in Collections order wins, else the first Failed. If
            // neither is found, the method still falls through and reports Ready.
            var invalidColState = Collections.FirstOrDefault(c => c.State == ECollectionState.Invalid)
                                  ?? Collections.FirstOrDefault(c => c.State == ECollectionState.Failed);
            if (invalidColState != null)
                return (invalidColState.State, invalidColState.StateDescription);
        }

        return (ECollectionState.Ready, string.Empty);
    }
}
