using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Rest;

namespace MelneRio.Collector.Vbm.SubTasks;

/// <summary>
/// Sub-task that gathers restore sessions and their events; the server lists them from API version 8.
/// </summary>
internal class SubTaskRestoreSession : SubTaskBase
{
    private readonly VbmCollectionStateful _restoreSessions;
    private readonly VbmCollectionStateful _restoreSessionEvents;

    public override ICollection<CollectionBase> Collections => [_restoreSessions, _restoreSessionEvents];

    public SubTaskRestoreSession(TaskBase task)
        : base(task, "RestoreSession")
    {
        var config = task.Collector.Config;
        _restoreSessions = VbmCollectionStateful.LoadOrCreateByType(VbmRestoreSession.CollectionName, task.Id, VbmRestoreSession.ClassId, config, Log);
        _restoreSessionEvents = VbmCollectionStateful.LoadOrCreateByType(VbmRestoreSessionEvent.CollectionName, task.Id, VbmRestoreSessionEvent.ClassId, config, Log);
    }

    protected override async Task UpdateImpl(RestClient client, Endpoint endpoint, CancellationToken cancel)
    {
        using var logOp = Log.Operation(Name);

        var apiVersion = await client.LoginAsync(endpoint, Log, cancel);
        if (apiVersion < 8)
            return;

        var loader = new VbmLoader(client, apiVersion, Log);
        await loader.SyncRestoreSessions(endpoint, _restoreSessions, _restoreSessionEvents, cancel);
    }
}
