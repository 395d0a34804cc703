/*
 * Splits one host's general collection into six subtasks and gathers their collections into one
 * list at construction. Each update starts the event subtask and waits for its task to finish. It
 * then starts the general, organization and job session subtasks, and after those the restore
 * point and restore session ones. Update calls only start work, so UpdateCollections can return
 * while subtasks still run; WaitSubTasks waits for all of them.
 */
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.Collector.Vbm.SubTasks;

namespace MelneRio.Collector.Vbm.Tasks;

internal class TaskGeneral : TaskBase {
    private readonly SubTaskEvent _subTaskEvent;
    private readonly SubTaskGeneral _subTaskGeneral;
    private readonly SubTaskOrganization _subTaskOrganization;
    private readonly SubTaskJobSession _subTaskJobSession;
    private readonly SubTaskRestorePoint _subTaskRestorePoint;
    private readonly SubTaskRestoreSession _subTaskRestoreSession;

    /// <summary>
    /// Filled once in the constructor from each subtask's Collections, in subtask order.
    /// </summary>
    private readonly List<CollectionBase> _collections = [];
    protected override ICollection<CollectionBase> Collections => _collections;

    public TaskGeneral(Guid taskId, VbmCollector collector) : base(taskId, collector) {
        _subTaskEvent = new(this);
        _collections.AddRange(_subTaskEvent.Collections);
        _subTaskGeneral = new(this);
        _collections.AddRange(_subTaskGeneral.Collections);
        _subTaskOrganization = new(this);
        _collections.AddRange(_subTaskOrganization.Collections);
        _subTaskJobSession = new(this);
        _collections.AddRange(_subTaskJobSession.Collections);
        _subTaskRestorePoint = new(this);
        _collections.AddRange(_subTaskRestorePoint.Collections);
        _subTaskRestoreSession = new(this);
        _collections.AddRange(_subTaskRestoreSession.Collections);
    }

    protected override async Task UpdateCollections(Host host, User user, CancellationToken cancel) {
        using var logOp = Log.Operation("General");

        var client = Collector.RestClient;
        var endpoint = new Endpoint(host.Id, host.Name, user.Name, user.EncryptedPassword);

        // Events call special subtasks to handle long running load time/parallelism with time event data retrieval
        _subTaskEvent.Update(client, endpoint, cancel);

        // This continuation runs however the event task ended. If cancel fires first, this await
        // throws a cancellation exception instead.
        await _subTaskEvent.Task.ContinueWith(_ => {
            // Org has to be completed before JobSession related tasks.
            _subTaskGeneral.Update(client, endpoint, cancel);
            _subTaskOrganization.Update(client, endpoint, cancel);
            _subTaskJobSession.Update(client, endpoint, cancel);
        }, cancel);

        _subTaskRestorePoint.Update(client, endpoint, cancel);
        _subTaskRestoreSession.Update(client, endpoint, cancel);
    }

    /// <summary>
    /// The trailing empty continuation turns any fault or cancellation among the six tasks into a
    /// normal completion, so awaiting this never throws because of a subtask.
    /// </summary>
    protected override Task WaitSubTasks() => Task
        .WhenAll(
            _subTaskEvent.Task,
            _subTaskGeneral.Task,
            _subTaskOrganization.Task,
            _subTaskJobSession.Task,
            _subTaskRestorePoint.Task,
            _subTaskRestoreSession.Task)
        .ContinueWith(_ => { });
}
