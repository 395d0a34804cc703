/*
 * Collector task that keeps an infrastructure collection up to date. Each update opens a REST
 * connector, lets LoaderInfrastructures refresh the collection, disposes the connector and reports
 * the collection's state and description. When removals reach the collection's change handler, it
 * notifies each running TaskNutanixInfrastructure task in the collector's pool with the same host
 * name and infrastructure id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Loaders;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Rest;
using MelneRio.Collector;
using MelneRio.Collector.Interfaces;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Tasks;

public class TaskNutanixTopology : TaskBase
{
    private readonly ComCollectionDefault _infrastructuresCol;
    private readonly LoaderInfrastructures _loaderInfrastructures;

    public TaskNutanixTopology(Guid taskId, CollectorExtPlatform collector, CollectorConfig config) : base(taskId, collector, config)
    {
        _infrastructuresCol = ComCollectionDefault.LoadOrCreateByColType("CollectionInfrastructures", taskId, ExpInfrastructure.ClassId, config, Log);
        _infrastructuresCol.BeforeRecordsChanged += BeforeInfrastructureChanged;
        
        _loaderInfrastructures = new LoaderInfrastructures(Log, Config);
    }

    /// <summary>
    /// A new single-element array is built on each access. It always holds just the infrastructure
    /// collection.
    /// </summary>
    protected override ICollection<ComCollectionBase> Collections => new [] {_infrastructuresCol};

    protected override async Task<(ECollectionState, string)> UpdateCollections(CancellationToken cancel)
    {
        using var logOp = Log.Operation("UpdateNutanixTopologyCollections");
        using var connector = await MakeRestConnector();

        await _loaderInfrastructures.UpdateInfrastructures(_infrastructuresCol, connector, cancel);

        return (_infrastructuresCol.State, _infrastructuresCol.StateDescription);
    }
    
    private void BeforeInfrastructureChanged(Dictionary<DbRecord, ECompositionRecordKind> changes)
    {
        using var logOp = Log.Operation("Notify " + nameof(TaskNutanixInfrastructure));
        // Only Removed entries whose record data is an ExpInfrastructure are considered. Additions
        // and other changes are ignored here.
        var removedIds = changes.Where(ch => ch.Value == ECompositionRecordKind.Removed)
            .Select(p => p.Key.RecordData).OfType<ExpInfrastructure>();
        foreach (var infrRemoved in removedIds)
        {
            // Host name and infrastructure id are matched ignoring case, and only tasks that are
            // running are picked.
            var tasks = Collector.TaskPool.OfType<TaskNutanixInfrastructure>().Where(t => 
                t.Running && string.Equals(t.HostName, HostName, StringComparison.InvariantCultureIgnoreCase) && string.Equals(t.InfrastructureId, infrRemoved.Id, StringComparison.InvariantCultureIgnoreCase));
            
            foreach (var task in tasks)
            {
                // Each notification goes through Log.SuppressExceptionAsync and is waited on
                // synchronously. The change handler therefore does not return until every matching
                // task has run OnInfrastructureRemoved.
                Log.SuppressExceptionAsync(task.OnInfrastructureRemoved, caller: nameof(BeforeInfrastructureChanged)).Wait();
            }
        }
    }
}
