/*
 * Refreshes the list of AWS infrastructures held in a single collection. The constructor loads or
 * creates that collection by name and task id. Each update opens a REST connector with a version
 * header derived from the platform's reported version, then hands the collection to the
 * infrastructures loader.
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

public class TaskAwsTopology : TaskBase
{
    private readonly LoaderInfrastructures _loaderInfrastructures;

    private readonly ComCollectionDefault _infrastructuresCol;

    /// <summary>
    /// The only collection this task exposes; a new array is built on each access.
    /// </summary>
    protected override ICollection<ComCollectionBase> Collections => new ComCollectionDefault[]
    {
        _infrastructuresCol
    };

    public TaskAwsTopology(Guid taskId, CollectorExtPlatform collector, CollectorConfig config)
        : base(taskId, collector, config)
    {
        _infrastructuresCol = ComCollectionDefault.LoadOrCreateByColType(
            "CollectionInfrastructures", taskId, ExpInfrastructure.ClassId, config, Log);

        _loaderInfrastructures = new LoaderInfrastructures(Log, Config);
    }

    protected override async Task<(ECollectionState, string)> UpdateCollections(CancellationToken cancel)
    {
        using var logOp = Log.Operation("UpdateAwsTopologyCollections");

        // Unlike the infrastructure task, no debug override is applied here, so the header always
        // follows the reported version.
        var productHeaderVersion = (await VbrClient.GetPlatformServiceInfoAsync()).VbrVersion;

        var restVersionHeader = ConstantsExtPlatform.GetAwsRestVersionHeader(productHeaderVersion);
        
        var sessionHeaders = new RestHeader[]
        {
            restVersionHeader
        };

        using var connector = await MakeRestConnector(sessionHeaders);

        await _loaderInfrastructures.UpdateInfrastructures(_infrastructuresCol, connector, cancel);
        // The task's result is the collection's state and description as the loader left them, so
        // a failed load surfaces here unchanged.
        return (_infrastructuresCol.State, _infrastructuresCol.StateDescription);
    }
}
