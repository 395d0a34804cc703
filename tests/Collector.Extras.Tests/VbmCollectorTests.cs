/*
 * Drives a VbmCollector through its interfaces against a local HTTPS server that serves
 * vbm-data.json, with storage in a SQLite file of its own. xUnit builds a new instance for each
 * test, so each test gets a fresh server, database file and started collector, and Dispose tears
 * all three down. Tests deploy tasks or build stateful collections, run loaders against the
 * server, and count what reached the database through StoredRecords. The last tests cover uid
 * creation from names and the event feed's token and queue.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector;
using MelneRio.Collector.Vbm;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.Models;
using MelneRio.Collector.Vbm.Rest;
using MelneRio.NetSec;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;
using SelvoVio;
using VbmServerStandIn;
using Xunit;

namespace Collector.Extras.Tests;

/// <summary>
/// The Vbm collector (054) as a native caller drives it through COM, on a SQLite file, against the Vbm server
/// stand-in (stubs/VbmServerStandIn, API v8, data vbm-data.json).
/// </summary>
public sealed class VbmCollectorTests : IDisposable
{
    private readonly VbmStandIn _server = VbmStandIn.Start(Path.Combine(AppContext.BaseDirectory, "vbm-data.json"));
    private readonly string _file = Path.Combine(Path.GetTempPath(), $"collector-vbm-{Guid.NewGuid():N}.db");
    private readonly VbmCollector _collector = new();

    public VbmCollectorTests()
    {
        ((IDatabaseStorage)_collector).Connect(_file);
        var policy = new NetSecPolicy();
        policy.AddTrustedSslThumbprint("127.0.0.1", _server.Port, _server.Certificate.GetCertHash());
        ((IProperties)_collector)["NetSecPolicy"] = policy;
        _collector.Start();
    }

    public void Dispose()
    {
        _collector.Stop();
        _server.Dispose();
        // Pooled SQLite connections can keep the file open; clearing the pools first lets
        // File.Delete remove it.
        SqliteConnection.ClearAllPools();
        File.Delete(_file);
    }

    /// <summary>
    /// Registers the server's address as a host and the fixed account as a user, and returns both
    /// so tests can deploy tasks for their ids.
    /// </summary>
    private (IHost Host, IUser User) Account()
    {
        ICollector collector = _collector;
        return (collector.HostPool.Create($"127.0.0.1:{_server.Port}"), collector.UserPool.Create("vbmadmin", "Passw0rd!"));
    }

    /// <summary>
    /// The records stored per collection name, read from the database file.
    /// </summary>
    private Dictionary<string, long> StoredRecords()
    {
        using var connection = new SqliteConnection($"Data Source={_file}");
        connection.Open();
        using var command = connection.CreateCommand();
        // A collection with no rows has no group, so indexing the result with its name throws
        // KeyNotFoundException.
        command.CommandText = "SELECT c.CollectionName, COUNT(*) FROM Records r JOIN Collections c ON c.CollectionId = r.CollectionId GROUP BY c.CollectionName";
        using var reader = command.ExecuteReader();
        var counts = new Dictionary<string, long>();
        while (reader.Read())
            counts[reader.GetString(0)] = reader.GetInt64(1);
        return counts;
    }

    [Fact]
    public void General_task_syncs_organizations_jobs_and_restore_points_into_the_storage()
    {
        ICollector collector = _collector;
        var (host, user) = Account();
        var task = collector.TaskPool.Deploy("General", host.Id, user.Id, ETaskFeature.None);

        // A collection stores what it sends to its compositions; the three asked for end three sub-tasks' work.
        string[] awaited = ["CollectionOrganizations", "CollectionJobs", VbmRestorePoint.CollectionName];
        var sent = new ConcurrentDictionary<string, int>();
        var done = new CountdownEvent(awaited.Length);
        foreach (ICollection collection in task)
            collection.CreateComposition(0).Updated += (_, set) =>
            {
                // AddOrUpdate returns the new total, which equals set.Size on a collection's first
                // update. A first set of 3 yields 3 and a later set of 2 yields 5, so each awaited
                // collection signals the countdown once.
                if (sent.AddOrUpdate(collection.Name, set.Size, (_, n) => n + set.Size) == set.Size && awaited.Contains(collection.Name))
                    done.Signal();
            };
        task.Run(null);
        Assert.True(done.Wait(TimeSpan.FromSeconds(60)));
        collector.Stop();

        var stored = StoredRecords();
        // The restore point users' collection is not awaited, yet its count is asserted too. The
        // last check confirms that the three stored restore points were also the three sent to the
        // composition.
        Assert.Equal(2, stored["CollectionOrganizations"]);
        Assert.Equal(2, stored["CollectionJobs"]);
        Assert.Equal(3, stored[VbmRestorePoint.CollectionName]);
        Assert.Equal(3, stored[VbmRestorePointUser.CollectionName]);
        Assert.Equal(3, sent[VbmRestorePoint.CollectionName]);
    }

    /// <summary>
    /// Pages of two, then the outdated records of a narrower sync deleted.
    /// </summary>
    private sealed class Loader(RestClient client) : VbmLoaderBase(client, 8, Serilog.Core.Logger.None)
    {
        /// <summary>
        /// Reads the RestorePoints resource in pages of two with API version 8 and accepts every
        /// item VbmRestorePoint.Parse returns. With the three restore points served, that is one
        /// page of two and one page of one.
        /// </summary>
        public Task<SyncResult> Sync(Endpoint endpoint, IVbmCollection collection, IReadOnlyDictionary<string, string> query) =>
            SyncGenericArrayPaged(endpoint, "RestorePoints", 2, collection,
                src => Task.FromResult((true, VbmRestorePoint.Parse(8, src))), CancellationToken.None, query);
    }

    [Fact]
    public async Task Paged_sync_reads_every_page_and_outdated_records_go_after_a_complete_sync()
    {
        var (host, user) = Account();
        var task = ((ICollector)_collector).TaskPool.Deploy("About", host.Id, user.Id, ETaskFeature.None);
        var collection = VbmCollectionStateful.LoadOrCreateByType("RestorePoints", task.Id, VbmRestorePoint.ClassId, _collector.Config,
            Serilog.Core.Logger.None);
        ((ICollection)collection).CreateComposition(0).Updated += (_, _) => { };
        collection.Run();
        var loader = new Loader(_collector.RestClient);
        var endpoint = new Endpoint(host.Id, host.Name, user.Name, Encryption.EncryptData("Passw0rd!"));

        Assert.True(await collection.BeginUpdate(8, CancellationToken.None));
        var all = await loader.Sync(endpoint, collection, new Dictionary<string, string>());
        Assert.Equal((true, 3, 3), (all.Ok, all.TotalFetched, all.TotalAccepted));
        await collection.EndUpdate(CancellationToken.None);

        Assert.True(await collection.BeginUpdate(8, CancellationToken.None));
        // This update asks for one organization only, and two of the three restore points are
        // accepted. DeleteOutdatedRecords then removes the record this update did not see, leaving
        // two.
        var one = await loader.Sync(endpoint, collection, new Dictionary<string, string> { ["organizationId"] = "6f2d1a4e-0b3c-4d5e-8f70-1a2b3c4d5e01" });
        Assert.Equal(2, one.TotalAccepted);
        await collection.DeleteOutdatedRecords(CancellationToken.None);
        Assert.Equal(2, StoredRecords()["RestorePoints"]);
    }

    [Fact]
    public async Task Outdated_records_that_no_composition_takes_are_kept_and_their_deletion_ends()
    {
        var (host, user) = Account();
        var taskId = ((ICollector)_collector).TaskPool.Deploy("About", host.Id, user.Id, ETaskFeature.None).Id;
        var collection = VbmCollectionStateful.LoadOrCreateByType("RestorePoints", taskId, VbmRestorePoint.ClassId, _collector.Config,
            Serilog.Core.Logger.None);
        var composition = ((ICollection)collection).CreateComposition(0);
        composition.Updated += (_, _) => { };
        collection.Run();
        Assert.True(await collection.BeginUpdate(8, CancellationToken.None));
        await new Loader(_collector.RestClient).Sync(new Endpoint(host.Id, host.Name, user.Name, Encryption.EncryptData("Passw0rd!")),
            collection, new Dictionary<string, string>());
        await collection.EndUpdate(CancellationToken.None);

        // With its only composition closed, the collection's outdated records are taken by none.
        // The test expects all three to stay and the deletion to return.
        composition.Close();
        Assert.True(await collection.BeginUpdate(8, CancellationToken.None));
        // Runs on the thread pool with a 30-second limit, so WaitAsync throws TimeoutException if
        // the deletion never ends, failing the test instead of hanging it.
        await Task.Run(() => collection.DeleteOutdatedRecords(CancellationToken.None)).WaitAsync(TimeSpan.FromSeconds(30));
        Assert.Equal(3, StoredRecords()["RestorePoints"]);
    }

    [Fact]
    public async Task V7_session_history_after_a_full_page_goes_on_below_its_oldest_end_time()
    {
        // 1001 sessions that ended a minute apart, newest first: a full page of 1000 (the page size), then the rest.
        var data = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "vbm-data.json")));
        var template = data["resources"]!["JobSessions"]![0]!;
        // Session i ends i minutes before now, so i = 1 is the newest and i = 1001 the oldest.
        data["resources"]!["JobSessions"] = new JArray(Enumerable.Range(1, 1001).Select(i =>
        {
            var session = template.DeepClone();
            session["id"] = Guid.NewGuid();
            session["endTime"] = DateTimeOffset.UtcNow.AddMinutes(-i);
            return session;
        }));
        var file = Path.Combine(Path.GetTempPath(), $"vbm-data-{Guid.NewGuid():N}.json");
        // The server reads the file when it starts, so the temporary copy can be deleted right
        // after Start.
        File.WriteAllText(file, data.ToString());
        using var server = VbmStandIn.Start(file);
        File.Delete(file);
        ((NetSecPolicy)_collector.Config.NetSecPolicy).AddTrustedSslThumbprint("127.0.0.1", server.Port, server.Certificate.GetCertHash());
        var host = ((ICollector)_collector).HostPool.Create($"127.0.0.1:{server.Port}");
        var taskId = ((ICollector)_collector).TaskPool.Deploy("About", host.Id, Account().User.Id, ETaskFeature.None).Id;
        VbmCollectionStateful Collection(string name, Guid classId)
        {
            var collection = VbmCollectionStateful.LoadOrCreateByType(name, taskId, classId, _collector.Config, Serilog.Core.Logger.None);
            ((ICollection)collection).CreateComposition(0).Updated += (_, _) => { };
            collection.Run();
            return collection;
        }

        var sessions = Collection("CollectionJobSession", VbmJobSession.ClassId);
        // Uses API version 7 with empty job, copy job and repository maps. The 60-second limit
        // turns a paging loop that never ends into a TimeoutException.
        await new VbmLoader(_collector.RestClient, 7, Serilog.Core.Logger.None).SyncJobSessions(
            new Endpoint(host.Id, host.Name, "vbmadmin", Encryption.EncryptData("Passw0rd!")), _collector.EventManager, new Dictionary<Guid, VbmJob>(),
            new Dictionary<Guid, VbmCopyJob>(), new Dictionary<Guid, VbmBackupRepository>(), host.Id, sessions,
            Collection("CollectionJobSessionLogItems", VbmJobSessionLogItem.ClassId), Collection("CollectionJobSessionObject", VbmJobSessionObject.ClassId),
            CancellationToken.None).WaitAsync(TimeSpan.FromSeconds(60));
        // Trace: the first page holds sessions 1 to 1000, the oldest ending 1000 minutes ago. The
        // next request asks below that end time and gets session 1001, so all 1001 are stored and
        // the history is marked collected.
        Assert.True(sessions.HistoryCollected);
        Assert.Equal(1001, StoredRecords()["CollectionJobSession"]);
    }

    [Fact]
    public void Names_that_differ_only_in_accented_letters_get_their_own_uids() =>
        Assert.NotEqual(Key.CreateUid("jürgen@contoso.example"), Key.CreateUid("jörgen@contoso.example"));

    /// <summary>
    /// Builds a version 8 event for one fixed organization and start date; only id, type, object
    /// and eTag vary between calls.
    /// </summary>
    private static VbmEvent Event(long id, string type, string objectId, long eTag) => VbmEvent.Parse(8, JObject.FromObject(new
    {
        id, type, objectId, eTag, organizationId = "6f2d1a4e-0b3c-4d5e-8f70-1a2b3c4d5e01", startDate = "2026-12-12T08:00:00Z",
    }));

    [Fact]
    public async Task Event_feed_starts_the_epoch_then_queues_only_newer_events_one_per_object()
    {
        var (host, _) = Account();
        var events = _collector.EventManager;
        // Saves one batch the way a sync does. The events go onto the manager's cursor, which is
        // stored together with a state built from the host id, the actualCount property name and
        // the manager's Sequence.
        async Task Save(params VbmEvent[] feed)
        {
            var cursor = events.GetCursor();
            cursor.Add(feed.Select(e => VbmEventAttachedData.Create(Serilog.Core.Logger.None, e, _collector.Config, events, null).EventEntry));
            var state = CollectionStateBasicFactory.Create(host.Id, VbmSchema.PropertyNames.actualCount, events.Sequence);
            await events.UpdateAndSaveCursorAndState(cursor, state, string.Empty, CancellationToken.None);
        }

        // The first sync only marks where the host's events begin.
        await Save(Event(1, "OrganizationUserUpdate", "user-0001", 1));
        await using var db = new CollectorDbContext(_collector.Config, Serilog.Core.Logger.None);
        Assert.NotNull(await events.GetEpochAsync(host.Id, db, CancellationToken.None));
        Assert.Empty(db.Events);

        // Then: events after the token, about objects the collector keeps; of two about one user, the newer.
        await Save(Event(1, "OrganizationUserUpdate", "user-0001", 1), Event(2, "OrganizationUserUpdate", "user-0002", 3),
            Event(3, "OrganizationUserDelete", "user-0002", 4), Event(4, "JobSessionUpdate", "session", 1), Event(5, "NoSuchType", "x", 1));
        // Only the delete of user-0002 is queued. Event 1 is not past the stored token,
        // user-0002's update with eTag 3 yields to its delete with eTag 4, and the job session and
        // unknown types are not queued.
        var queued = Assert.Single(db.Events.ToList());
        Assert.Equal((DbEvent.Object.User, DbEvent.Event.Delete, 4L), (queued.ObjectType, queued.EventType, queued.ETag));
        // The stored token and the host's sequence both move to the last event id, 5.
        Assert.Equal("5", await events.GetLastTokenAsync(host.Id, db, CancellationToken.None));
        Assert.Equal(5, events.Sequence(host.Id));
    }
}
