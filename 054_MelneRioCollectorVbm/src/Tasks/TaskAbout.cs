/*
 * Collects service instances, health reports and organization sync states for one host. The two
 * stateful collections are loaded or created for this task id, while the sync states sit in an
 * ephemeral collection. Each update syncs health reports first. It then logs in once and uses the
 * returned REST version to pick a loader. Finally it feeds a summary of the organization sync
 * states into the service instance sync.
 */
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Rest;

namespace MelneRio.Collector.Vbm.Tasks;

public class TaskAbout : TaskBase {
    private readonly VbmCollectionStateful _serviceInstanceCollection;

    private readonly VbmCollectionStateful _healthReportCollection;

    private readonly VbmCollectionEphemeral _organizationSyncStates;

    public TaskAbout(Guid taskId, VbmCollector collector) : base(taskId, collector) {
        _serviceInstanceCollection =
            VbmCollectionStateful.LoadOrCreateByType(
                "CollectionServiceInstances",
                taskId,
                VbmServiceInstance.ClassId,
                collector.Config,
                Log);

        _healthReportCollection =
            VbmCollectionStateful.LoadOrCreateByType(
                "CollectionHealthReports",
                taskId,
                VbmHealthReport.ClassId,
                collector.Config,
                Log);

        _organizationSyncStates =
            new("CollectionOrganizationSyncStates",
                VbmOrganizationSyncState.ClassId,
                Collector.Config,
                Log);
    }

    /// <summary>
    /// Builds a new list on every access, always holding the same three collections.
    /// </summary>
    protected override ICollection<CollectionBase> Collections => new List<CollectionBase> {
        _serviceInstanceCollection,
        _healthReportCollection,
        _organizationSyncStates
    };

    protected override async Task UpdateCollections(Host host, User user, CancellationToken cancel) {
        using var logOp = Log.Operation();

        var client = Collector.RestClient;
        var endpoint = new Endpoint(host.Id, host.Name, user.Name, user.EncryptedPassword);

        // Health report only works in newer APIs
        var loader = new VbmLoader(client, 8, Log);
        // Runs with version 8 fixed, before the login below, whatever version the server reports.
        await loader.SyncHealthReport(endpoint, HostId, _healthReportCollection, cancel);

        // All other calls share common login
        var restVer = await client.LoginAsync(endpoint, Log, cancel);
        loader = new VbmLoader(client, restVer, Log);

        // Organization sync state only works for >= v6.1
        bool? organizationSyncStatesAllCached = null;
        if (restVer > 7) {
            var orgStates = await loader.SyncOrganizationSyncStates(endpoint, _organizationSyncStates, cancel);

            if (_organizationSyncStates.State == ECollectionState.Ready) {
                // The flag stays null when the version is 7 or lower or the collection isn't
                // Ready; otherwise it is true only if every state has a full cache, which also
                // holds for an empty set.
                organizationSyncStatesAllCached = orgStates.All(x => x.Value.HasFullCache());
            }
        }

        await loader.SyncServiceInstance(endpoint, HostId, organizationSyncStatesAllCached, _serviceInstanceCollection,
            cancel);
    }
}
