/*
 * Syncs event data for the parent task's host as a subtask; its Collections list is always empty,
 * so it adds nothing to the parent's list.
 */
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;

namespace MelneRio.Collector.Vbm.SubTasks;

internal class SubTaskEvent(TaskBase task) : SubTaskBase(task, "Event") {
    public override ICollection<CollectionBase> Collections => new List<CollectionBase>();

    protected override async Task UpdateImpl(RestClient client, Endpoint endpoint, CancellationToken cancel) {
        using var logOp = Log.Operation(Name);

        var restVer = await client.LoginAsync(endpoint, Log, cancel);
        // For REST versions below 8, the update ends right after login without loading events.
        if (restVer < 8) {
            // Events are only supported in v7+
            return;
        }

        var loader = new VbmLoader(client, restVer, Log);
        await loader.SyncEvents(endpoint, ParentTask.Collector.Config, ParentTask.Collector.EventManager,
            ParentTask.HostId, cancel);
    }
}
