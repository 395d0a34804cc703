using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Rest;

namespace MelneRio.Collector.Vbm.SubTasks;

/// <summary>
/// Sub-task that gathers restore points and the sites, teams, users and groups they hold; the
/// organizations are an ephemeral copy that only feeds the restore point sync.
/// </summary>
internal class SubTaskRestorePoint : SubTaskBase
{
    private readonly VbmCollectionEphemeral _organizations;
    private readonly VbmCollectionStateful _restorePoints;
    private readonly VbmCollectionStateful _restorePointSites;
    private readonly VbmCollectionStateful _restorePointTeams;
    private readonly VbmCollectionStateful _restorePointUsers;
    private readonly VbmCollectionStateful _restorePointGroups;

    public override ICollection<CollectionBase> Collections =>
    [
        _restorePoints,
        _restorePointSites,
        _restorePointTeams,
        _restorePointUsers,
        _restorePointGroups
    ];

    public SubTaskRestorePoint(TaskBase task)
        : base(task, "RestorePoint")
    {
        var config = task.Collector.Config;
        _organizations = new VbmCollectionEphemeral(VbmOrganization.CollectionName, VbmOrganization.ClassId, config, Log);
        _restorePoints = VbmCollectionStateful.LoadOrCreateByType(VbmRestorePoint.CollectionName, task.Id, VbmRestorePoint.ClassId, config, Log);
        _restorePoints.AddDependency(_organizations);
        // The items of a restore point are not made its children: the loader begins all five updates together, and a
        // child waits for its parent to be Ready; the loader deletes a point's outdated items itself.
        _restorePointSites = VbmCollectionStateful.LoadOrCreateByType(VbmRestorePointSite.CollectionName, task.Id, VbmRestorePointSite.ClassId, config, Log);
        _restorePointTeams = VbmCollectionStateful.LoadOrCreateByType(VbmRestorePointTeam.CollectionName, task.Id, VbmRestorePointTeam.ClassId, config, Log);
        _restorePointUsers = VbmCollectionStateful.LoadOrCreateByType(VbmRestorePointUser.CollectionName, task.Id, VbmRestorePointUser.ClassId, config, Log);
        _restorePointGroups = VbmCollectionStateful.LoadOrCreateByType(VbmRestorePointGroup.CollectionName, task.Id, VbmRestorePointGroup.ClassId, config, Log);
    }

    protected override async Task UpdateImpl(RestClient client, Endpoint endpoint, CancellationToken cancel)
    {
        using var logOp = Log.Operation(Name);

        var apiVersion = await client.LoginAsync(endpoint, Log, cancel);
        var loader = new VbmLoader(client, apiVersion, Log);

        var organizations = await loader.SyncOrganizations(endpoint, ParentTask.Collector.OrganizationManager, ParentTask.HostId, _organizations, false, cancel);

        await loader.SyncRestorePoints(endpoint, ParentTask.Collector.OrganizationManager, ParentTask.Collector.EventManager,
            ParentTask.HostId, organizations, _restorePoints, _restorePointSites, _restorePointTeams, _restorePointUsers,
            _restorePointGroups, cancel);
    }
}
