/*
 * Syncs organizations and, under them, groups, users, teams and sites for one task. The
 * constructor makes organizations the parent collection of groups, users, teams and sites, and
 * groups the parent of group members. Sync states sit in an ephemeral collection outside
 * Collections. UpdateImpl logs in, fetches sync states on versions above 7, syncs organizations
 * and stops unless that collection is Ready. It then runs the four child syncs in turn, each with
 * the same organizations and sync-state maps.
 */
using Serilog;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Rest;

namespace MelneRio.Collector.Vbm.SubTasks;

internal class SubTaskOrganization : SubTaskBase
{
    /// <summary>
    /// Filled only on API versions above 7 and left out of Collections.
    /// </summary>
    private readonly VbmCollectionEphemeral _organizationSyncStates;
    private readonly VbmCollectionStateful _organizations;
    private readonly VbmCollectionStateful _groups;
    private readonly VbmCollectionStateful _groupMembers;
    private readonly VbmCollectionStateful _users;
    private readonly VbmCollectionStateful _teams;
    private readonly VbmCollectionStateful _sites;

    public override ICollection<CollectionBase> Collections =>
    [
        _organizations,
        _groups,
        _groupMembers,
        _users,
        _teams,
        _sites
    ];

    public SubTaskOrganization(TaskBase task)
        : base(task, "Organization")
    {
        _organizationSyncStates = new VbmCollectionEphemeral(
            "CollectionOrganizationSyncStates",
            VbmOrganizationSyncState.ClassId,
            task.Collector.Config,
            Log);

        _organizations = VbmCollectionStateful.LoadOrCreateByType(
            "CollectionOrganizations",
            task.Id,
            VbmOrganization.ClassId,
            task.Collector.Config,
            Log);

        _groups = VbmCollectionStateful.LoadOrCreateByType(
            "CollectionGroups",
            task.Id,
            VbmGroup.ClassId,
            task.Collector.Config,
            Log);
        _groups.SetParentCollection(_organizations);

        _groupMembers = VbmCollectionStateful.LoadOrCreateByType(
            "CollectionGroupMembers",
            task.Id,
            VbmGroupMember.ClassId,
            task.Collector.Config,
            Log);
        // Group members hang under groups rather than organizations, giving a two-level chain.
        _groupMembers.SetParentCollection(_groups);

        _users = VbmCollectionStateful.LoadOrCreateByType(
            "CollectionUsers",
            task.Id,
            VbmUser.ClassId,
            task.Collector.Config,
            Log);
        _users.SetParentCollection(_organizations);

        _teams = VbmCollectionStateful.LoadOrCreateByType(
            "CollectionTeams",
            task.Id,
            VbmTeam.ClassId,
            task.Collector.Config,
            Log);
        _teams.SetParentCollection(_organizations);

        _sites = VbmCollectionStateful.LoadOrCreateByType(
            "CollectionSites",
            task.Id,
            VbmSite.ClassId,
            task.Collector.Config,
            Log);
        _sites.SetParentCollection(_organizations);
    }

    protected override async Task UpdateImpl(RestClient client, Endpoint endpoint, CancellationToken cancel)
    {
        using var logOp = Log.Operation(Name);

        var apiVersion = await client.LoginAsync(endpoint, Log, cancel);

        var loader = new VbmLoader(client, apiVersion, Log);

        // Both managers are read once and shared by every child sync below.
        var organizationManager = ParentTask.Collector.OrganizationManager;
        var eventManager = ParentTask.Collector.EventManager;

        IReadOnlyDictionary<Guid, VbmOrganizationSyncState> organizationSyncStates;
        // For example, apiVersion 8 fetches sync states, while 7 or lower passes an empty map, so
        // the child syncs receive none.
        if (apiVersion > 7)
        {
            organizationSyncStates = await loader.SyncOrganizationSyncStates(endpoint, _organizationSyncStates, cancel);
        }
        else
        {
            organizationSyncStates = new Dictionary<Guid, VbmOrganizationSyncState>();
        }
        // Passes true here, where the general and job-session subtasks pass false.
        var organizations = await loader.SyncOrganizations(
            endpoint,
            organizationManager,
            ParentTask.HostId,
            _organizations,
            true,
            cancel);

        // If organizations did not reach Ready, groups, users, teams and sites are not synced in
        // this run, since each takes the organizations result.
        if (_organizations.State != ECollectionState.Ready)
        {
            return;
        }

        // The four child syncs share one argument shape and run one after another, each awaited
        // before the next starts.
        await loader.SyncGroups(
            endpoint,
            organizationManager,
            eventManager,
            organizations,
            organizationSyncStates,
            ParentTask.HostId,
            _groups,
            cancel);

        await loader.SyncUsers(
            endpoint,
            organizationManager,
            eventManager,
            organizations,
            organizationSyncStates,
            ParentTask.HostId,
            _users,
            cancel);

        await loader.SyncTeams(
            endpoint,
            organizationManager,
            eventManager,
            organizations,
            organizationSyncStates,
            ParentTask.HostId,
            _teams,
            cancel);

        await loader.SyncSites(
            endpoint,
            organizationManager,
            eventManager,
            organizations,
            organizationSyncStates,
            ParentTask.HostId,
            _sites,
            cancel);
    }
}
