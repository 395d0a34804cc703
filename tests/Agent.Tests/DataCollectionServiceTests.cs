/*
 * Starts the data collection service once, in worker mode inside the test process, through a
 * shared class fixture. A ChannelHost takes the agent host's place: it receives the service's
 * registration and publishes the collector and notification contracts the service calls back. Most
 * tests reach the service's contracts through the endpoint it registered. Others resolve its
 * services and build a notification queue or repository with local substitutes. All tests share
 * one service, and Pull accepts every message it reads, so each test picks out only messages
 * carrying its own task id.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.SPP.Communication;
using MelneRio.Agent.Core;
using MelneRio.Agent.DataCollectionService;
using MelneRio.Agent.DataCollectionService.CacheDb;
using MelneRio.Agent.DataCollectionService.CacheDb.Repositories;
using MelneRio.Agent.DataCollectionService.Collector;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages.NotificationStrategies;
using MelneRio.Agent.DataCollectionService.EF;
using MelneRio.Agent.DataCollectionService.EF.Connection;
using MelneRio.Agent.DataCollectionService.EF.Repositories;
using MelneRio.Agent.DataCollectionService.EF.Vacuum;
using MelneRio.Agent.DataCollectionService.Initialization.Worker;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;
using MelneRio.Agent.Interface.Network;
using MelneRio.Collector;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using MelneRio.Collector.Vcf.Proxy.Common.ObjectDtoExtensions;
using MelneRio.Collector.Vcf.Proxy.Services;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Options;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The data collection service satellite (021) started in-process in worker mode as its Main does, joined to an
/// agent-side ChannelHost that stands for the agent host: it registers the satellite and serves the collector proxy's
/// (055) collector configuration and new-message contracts. The service's collector (048) loads CollectorResources.xml
/// and reads WMI through the stand-in (this project's wmi-repository.json). The service keeps process-wide state (the
/// collector's encryption provider), so one start serves all tests.
/// </summary>
public class DataCollectionServiceTests : IClassFixture<DataCollectionServiceTests.Satellite>
{
    /// <summary>
    /// The single fixture instance for this class; xUnit creates it before the first test and
    /// disposes it after the last.
    /// </summary>
    private readonly Satellite _satellite;

    public DataCollectionServiceTests(Satellite satellite) => _satellite = satellite;

    /// <summary>
    /// Each of the three SQLite files under the agent's storage folder must exist and be migrated,
    /// and Run must still be pending, meaning the host has neither stopped nor faulted.
    /// </summary>
    [Fact]
    public async Task WorkerStartsOnMigratedSqliteDatabasesAndPublishesItsContractsToTheAgent()
    {
        // The service runs on, its collector started.
        Assert.False(_satellite.Run.IsCompleted);
        Assert.Contains("20250319170135_Init", Query(_satellite.Database("collector.cache.sqlite3"), "SELECT MigrationId FROM __EFMigrationsHistory"));
        Assert.Contains("NotificationMessages", Query(_satellite.Database("collector.notifications.sqlite3"), "SELECT name FROM sqlite_master WHERE type = 'table'"));
        // Only a non-empty history is required here, so any migration set passes.
        Assert.NotEmpty(Query(_satellite.Database("collector.sqlite3"), "SELECT MigrationId FROM __EFMigrationsHistory"));

        // The agent reaches the satellite's contracts over the satellite's own channel.
        Assert.NotNull(await _satellite.EndPoint.GetProxyFor<INotificationMessageContract>().GetAsync(1 << 20, null));
    }

    /// <summary>
    /// Drives the pull model from the record event down to the agent's accept, all through the
    /// running service.
    /// </summary>
    [Fact]
    public async Task RecordOfACollectionIsCachedAndPulledByTheAgentWhichAcceptsIt()
    {
        var task = new TaskItem { Name = "Inventory" };
        var collection = new Collection { Name = "Volumes" };
        // Last is true, so this record also ends its batch.
        var record = new BatchRecord
        {
            Batch = Guid.NewGuid(), Last = true,
            Key = new KeyItem { Class = Guid.NewGuid(), Fields = { new FieldItem { Name = "name", Value = "C:" } } },
            Fields = { new FieldItem { Name = "name", Value = "C:" }, new FieldItem { Name = "size", Value = 1024L } }
        };
        // What the task contract's subscription does with a collection's record: the pull model stores a message.
        _satellite.Services.GetRequiredService<INotificationEventInvoker>()
            .InvokeByTask(task.Id, strategy => strategy.OnCollectionRecordAdded(task, collection, record));

        // The cache stores the message type as an integer and Query returns text, so the enum's
        // numeric value is compared as a string.
        Assert.Contains(((int)NotificationMessageType.RecordCreated).ToString(),
            Query(_satellite.Database("collector.cache.sqlite3"), "SELECT MessageType FROM NotificationMessagesCache"));

        // Once saved, the agent host is told that this agent has new messages; it pulls and accepts them.
        await WaitUntil(() => _satellite.Notifications.HasNotification(_satellite.AgentId));
        var contract = _satellite.EndPoint.GetProxyFor<INotificationMessageContract>();
        // A count of one stops pulling at the first matching record; Assert.Single then fails if
        // the same page held a second one for this task.
        var data = Assert.Single(await Pull(contract, messages => messages.Select(m => m.Data).OfType<RecordEventDto>().Where(d => d.TaskId == task.Id), 1));
        Assert.Equal(("Volumes", "Inventory"), (data.CollectionName, data.TaskName));
        // Field values travel as object DTOs; GetValue gives back the long that was stored.
        Assert.Equal(1024L, data.Record.Fields.Single(f => f.Name == "size").Value.GetValue());

        // Accepted messages are not given again.
        Assert.DoesNotContain((await contract.GetAsync(1 << 20, null)).Messages ?? new(), m => m.Data is RecordEventDto d && d.TaskId == task.Id);
    }

    /// <summary>
    /// Only the task id ties the pulled message to this test, since other tests' messages come
    /// through the same contract.
    /// </summary>
    [Fact]
    public async Task MigrationOfACollectionIsPulledAsAMigration()
    {
        var task = new TaskItem { Name = "Inventory" };
        var to = Guid.NewGuid();
        _satellite.Services.GetRequiredService<INotificationEventInvoker>()
            .InvokeByTask(task.Id, strategy => strategy.OnCollectionMigrated(task, new Collection { Name = "Volumes" }, to));

        var message = Assert.Single(await Pull(_satellite.EndPoint.GetProxyFor<INotificationMessageContract>(),
            messages => messages.Where(m => m.Data is MigrationEventDto d && d.TaskId == task.Id), 1));
        // The tuple checks the message type and the target id in one assertion.
        Assert.Equal((NotificationMessageType.CollectionMigrated, to), (message.MessageType, ((MigrationEventDto)message.Data).To));
    }

    /// <summary>
    /// Builds a queue of its own with a single slot and a saver that never finishes while the token
    /// can still be cancelled.
    /// </summary>
    [Fact]
    public async Task EnqueueCancelledWhileSavingToTheCacheEndsAndOtherProducersGoOn()
    {
        var services = _satellite.Services;
        // One slot: the next producer gets it only if the cancelled enqueue gave it back.
        using var queue = new NotificationMessageQueue(services.GetRequiredService<IThrottlingHandler>(), null, new SaveUntilCancelled(), null,
            services.GetRequiredService<IDbVacuumManager>(), Options.Create(new DataCollectionServiceConfig { NotificationMessagesQueueSize = 1 }),
            NullLogger<NotificationMessageQueue>.Instance);
        // One data object serves every item; only the message id differs between items.
        INotificationDataDto data = new CollectionEventDto { CollectionName = "Volumes" };
        // Each call makes a new item with a fresh id.
        NotificationMessageItem Item() => new(Guid.NewGuid(), NotificationMessageType.CollectingStarted, data, JsonSerializer.Serialize(data), BatchInfo.Empty);
        // The token fires after 200 ms, which ends the saver's infinite delay with a cancellation.
        using var cancel = new CancellationTokenSource(TimeSpan.FromMilliseconds(200));

        // The cancelled enqueue must end with an OperationCanceledException (or a subclass);
        // WaitAsync caps the wait at 15 s, so a hang fails with a timeout.
        await Assert.ThrowsAnyAsync<OperationCanceledException>(() => queue.EnqueueAsync(Item(), cancel.Token).WaitAsync(TimeSpan.FromSeconds(15)));
        // This enqueue can only finish if the cancelled one gave back the single slot; otherwise
        // WaitAsync throws after 15 s.
        await queue.EnqueueAsync(Item(), CancellationToken.None).WaitAsync(TimeSpan.FromSeconds(15));
    }

    /// <summary>
    /// Three cached messages against a capacity of two: InitAsync's replay can only finish if the
    /// workflow is already draining the queue into the repository.
    /// </summary>
    [Fact]
    public async Task CachedMessagesReplayedAfterTheWorkflowBeganWaitingAreSaved()
    {
        var services = _satellite.Services;
        // Stands in the main repository's place and only counts what reaches it.
        var saved = new SavedMessages();
        // Two slots: the replay of three cached messages goes on only as the workflow saves them.
        using var queue = new NotificationMessageQueue(services.GetRequiredService<IThrottlingHandler>(), saved, null, new LateCache(),
            services.GetRequiredService<IDbVacuumManager>(), Options.Create(new DataCollectionServiceConfig { NotificationMessagesQueueSize = 2 }),
            NullLogger<NotificationMessageQueue>.Instance);

        // InitAsync is bounded so that a replay blocked on a full queue fails the test.
        await queue.InitAsync(CancellationToken.None).WaitAsync(TimeSpan.FromSeconds(15));
        // Three is the number of messages LateCache yields.
        await WaitUntil(() => saved.Count == 3);
    }

    /// <summary>
    /// The job: the agent deploys the resource file's WMI task for the default host and the current user, lists its
    /// collections (which subscribes to them) and runs it; the collections' records are cached as notification
    /// messages and the agent pulls them.
    /// </summary>
    [Fact]
    public async Task WmiTaskDeployedByTheAgentRunsAndTheAgentPullsItsRecords()
    {
        var endPoint = _satellite.EndPoint;
        // The hosts, users and tasks created here live in the shared service, and each test
        // deploys its own task.
        var host = endPoint.GetProxyFor<IHostPoolContract>().CreateDefault("localhost");
        var user = endPoint.GetProxyFor<IUserPoolContract>().GetOrCreateCurrent();
        var task = endPoint.GetProxyFor<ITaskPoolContract>().Deploy("Task.WMI.Inventory", host.Id, user.Id, null, ETaskFeature.None, null);
        var tasks = endPoint.GetProxyFor<ITaskContract>();
        // Order() sorts the names, so the check does not depend on the order List returns them in.
        Assert.Equal(new[] { "Collection.WMI.LogicalDisk", "Collection.WMI.OperatingSystem" },
            tasks.List(new PageRequest { Limit = 10 }, task.Id).Select(collection => collection.Name).Order());
        tasks.Run(task.Id);

        // At least three records are gathered: the two disks checked below, and one more from the
        // other collection.
        var records = await Pull(endPoint.GetProxyFor<INotificationMessageContract>(),
            messages => messages.Select(message => message.Data).OfType<RecordEventDto>().Where(data => data.TaskId == task.Id), 3);
        var disks = records.Where(record => record.CollectionName == "Collection.WMI.LogicalDisk").ToList();
        // Each disk's key has exactly one field, whose value is the drive name.
        Assert.Equal(new[] { "C:", "D:" }, disks.Select(record => record.Record.Key.Fields.Single().Value.GetValue()).Order());
        Assert.Equal(107374182400L, disks.Single(record => (string)record.Record.Key.Fields.Single().Value.GetValue() == "C:")
            .Record.Fields.Single(field => field.Name == "Size").Value.GetValue());
        Assert.Equal("Task.WMI.Inventory", records.Select(record => record.TaskName).Distinct().Single());
        // Running is still reported after the records have been pulled.
        Assert.Equal(ETaskState.Running, tasks.GetState(task.Id));
    }

    /// <summary>
    /// The job: the deployed WMI task runs again after a disk of the host has changed (the stand-in's repository file
    /// edited in the running service); the agent pulls that disk as an updated record.
    /// </summary>
    [Fact]
    public async Task WmiTaskRunAgainReportsTheChangedDiskAsUpdated()
    {
        // The repository file is copied into the agent's storage folder so that it can be edited
        // without touching the copy in the output folder.
        var repository = _satellite.Database("wmi-repository.json");
        File.Copy(Path.Combine(AppContext.BaseDirectory, "wmi-repository.json"), repository);
        // The environment variable is process-wide, so the finally block clears it for the tests
        // that follow.
        Environment.SetEnvironmentVariable("WMI_STANDIN_REPOSITORY", repository);
        try
        {
            var endPoint = _satellite.EndPoint;
            var host = endPoint.GetProxyFor<IHostPoolContract>().CreateDefault("localhost");
            var user = endPoint.GetProxyFor<IUserPoolContract>().GetOrCreateCurrent();
            var task = endPoint.GetProxyFor<ITaskPoolContract>().Deploy("Task.WMI.Inventory", host.Id, user.Id, null, ETaskFeature.None, null);
            var tasks = endPoint.GetProxyFor<ITaskContract>();
            // The result is dropped; the call is made because listing the collections subscribes
            // to them.
            tasks.List(new PageRequest { Limit = 10 }, task.Id);
            var messages = endPoint.GetProxyFor<INotificationMessageContract>();
            // Selects every record message of this task, whatever its type.
            System.Collections.Generic.IEnumerable<NotificationMessageDto> Records(System.Collections.Generic.IEnumerable<NotificationMessageDto> all) => all.Where(m => m.Data is RecordEventDto data && data.TaskId == task.Id);
            tasks.Run(task.Id);
            // The first run's records are pulled and accepted here, so the later pull sees only
            // what the second run produced.
            await Pull(messages, Records, 3);

            // Replace needs the exact text; if it is absent the file stays the same, no update is
            // reported and the pull times out.
            File.WriteAllText(repository, File.ReadAllText(repository).Replace("\"FreeSpace\": 52428800000", "\"FreeSpace\": 5242880000"));
            // Stop comes before the second Run.
            tasks.Stop(task.Id);
            tasks.Run(task.Id);
            // Only RecordUpdated messages count, so records created again would not satisfy the
            // pull.
            var updated = Assert.Single(await Pull(messages, all => Records(all).Where(m => m.MessageType == NotificationMessageType.RecordUpdated), 1));
            Assert.Equal(5242880000L, ((RecordEventDto)updated.Data).Record.Fields.Single(f => f.Name == "FreeSpace").Value.GetValue());
        }
        finally
        {
            Environment.SetEnvironmentVariable("WMI_STANDIN_REPOSITORY", null);
        }
    }

    /// <summary>
    /// The job: the agent asks a collection of its deployed WMI task for a static method of the collection's WMI class,
    /// sets its argument and invokes it through the field method contract; the class has no method of another name.
    /// </summary>
    [Fact]
    public void StaticMethodOfACollectionsWmiClassIsInvokedByTheAgent()
    {
        // The task is deployed but never run; only its LogicalDisk collection is used.
        var endPoint = _satellite.EndPoint;
        var host = endPoint.GetProxyFor<IHostPoolContract>().CreateDefault("localhost");
        var user = endPoint.GetProxyFor<IUserPoolContract>().GetOrCreateCurrent();
        var task = endPoint.GetProxyFor<ITaskPoolContract>().Deploy("Task.WMI.Inventory", host.Id, user.Id, null, ETaskFeature.None, null);
        var disks = endPoint.GetProxyFor<ITaskContract>().List(new PageRequest { Limit = 10 }, task.Id).Single(collection => collection.Name == "Collection.WMI.LogicalDisk");
        var collections = endPoint.GetProxyFor<ICollectionContract>();
        var method = Guid.NewGuid();
        // A false result for an unknown name shows that the call checks the name against the
        // class's methods.
        Assert.False(collections.TryCreateFieldMethodProxiedObject(task.Id, disks.Id, "Format", Guid.NewGuid()));
        // On success, the caller's Guid becomes the id the field method contract uses for the
        // created object.
        Assert.True(collections.TryCreateFieldMethodProxiedObject(task.Id, disks.Id, "ExcludeFromAutochk", method));

        var methods = endPoint.GetProxyFor<IFieldMethodContract>();
        Assert.True(methods.GetIsStatic(method));
        // The argument is set as an array of one drive name, wrapped as an object DTO.
        methods.Set(method, "LogicalDisk", ObjectDtoFactory.Create(new[] { "D:" }));
        Assert.Equal(new[] { "D:" }, methods.Get(method, "LogicalDisk").GetValue());
        // The call returns its result as an unsigned integer, and zero is expected.
        Assert.Equal(0u, methods.Invoke(method).IntegralObject.GetValue());
    }

    /// <summary>
    /// Uses its own database file, not the service's, so the 1001 rows are all this test's.
    /// </summary>
    [Fact]
    public async Task MessagesAfterAFullPageWithAnUnreadableMessageAreStillRead()
    {
        // A notifications database of its own, migrated as the worker migrates its own.
        var connectionString = new SqliteConnectionStringBuilder { DataSource = _satellite.Database("paging.sqlite3") }.ToString();
        // The same migrator as the worker's, so the tables match what the service runs on.
        await MelneRio.Agent.DataCollectionService.DataCollectionServiceMigrator.Migrator.MigrateAsync(connectionString);
        var repository = new NotificationMessageRepository(new ContextProvider(new ConnectionString(connectionString)),
            Options.Create(new DataCollectionServiceConfig()), NullLogger<NotificationMessageRepository>.Instance);
        // The first message's data lacks its type, so it cannot be read back; a thousand readable ones follow it.
        INotificationDataDto data = new CollectionStateEventDto { CollectionName = "Volumes" };
        // Only the message with index 0 carries "{}" as its data; the other 1000 carry the
        // serialized DTO.
        await repository.SaveAsync(Enumerable.Range(0, 1001).Select(i => new NotificationMessageItem(Guid.NewGuid(),
            NotificationMessageType.CollectionStateChanged, data, i == 0 ? "{}" : JsonSerializer.Serialize(data), BatchInfo.Empty)));

        // No size limit and the full id range, so every stored row is a candidate.
        var result = await repository.GetFromBeginning(long.MaxValue, 0, long.MaxValue);

        // 1001 saved minus the one unreadable message leaves 1000.
        Assert.Equal(1000, result.Messages.Count);
    }

    [Fact]
    public void DatabaseMovedAsideAgainReplacesItsEarlierBackup()
    {
        // A temporary folder of its own, deleted in the finally block.
        var folder = Directory.CreateTempSubdirectory("dcsbackup").FullName;
        try
        {
            var database = Path.Combine(folder, "collector.sqlite3");
            var backupMaker = new SQLiteBackupMaker(NullLogger<SQLiteBackupMaker>.Instance);
            File.WriteAllText(database, "first");
            // keepOriginalFiles is false, so the file is moved to "collector.sqlite3.bckp" and no
            // longer exists at its path.
            backupMaker.PerformBackup(database, keepOriginalFiles: false);
            File.WriteAllText(database, "second");

            // The second backup targets a .bckp name that already exists.
            backupMaker.PerformBackup(database, keepOriginalFiles: false);

            Assert.False(File.Exists(database));
            // The backup now holds the second content, so the earlier backup has been replaced
            // rather than kept.
            Assert.Equal("second", File.ReadAllText(database + ".bckp"));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// Gives the repository the test's own connection string in place of the service's.
    /// </summary>
    private sealed class ConnectionString(string value) : INotificationsDbConnectionStringProvider
    {
        public string Resolve() => value;
    }

    /// <summary>
    /// Pulls and accepts the agent's messages (other tests' too) until the selection has gathered the count.
    /// </summary>
    private static async Task<System.Collections.Generic.List<T>> Pull<T>(INotificationMessageContract contract,
        Func<System.Collections.Generic.List<NotificationMessageDto>, System.Collections.Generic.IEnumerable<T>> select, int count)
    {
        // Kept across polls, because each poll accepts its page and those messages are not
        // returned again.
        var selected = new System.Collections.Generic.List<T>();
        await WaitUntil(async () =>
        {
            // The result can have null Messages, which is treated as an empty page.
            var messages = (await contract.GetAsync(1 << 20, null)).Messages ?? new();
            // A single interval from the lowest to the highest ordinal in the page accepts the
            // whole page, other tests' messages included.
            if (messages.Count > 0)
                await contract.AcceptAsync(new[] { new IdentifiersIntervalDto { From = messages.Min(m => m.MessageOrdinalId), To = messages.Max(m => m.MessageOrdinalId) } });
            selected.AddRange(select(messages));
            // The count is a minimum; one poll can push the list past it.
            return selected.Count >= count;
        });
        return selected;
    }

    private static string[] Query(string database, string sql)
    {
        using var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = database }.ToString());
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        using var reader = command.ExecuteReader();
        var rows = new System.Collections.Generic.List<string>();
        while (reader.Read())
            rows.Add(Convert.ToString(reader.GetValue(0)));
        return rows.ToArray();
    }

    /// <summary>
    /// Wraps a synchronous condition for the async polling loop.
    /// </summary>
    private static Task WaitUntil(Func<bool> condition) => WaitUntil(() => Task.FromResult(condition()));

    private static async Task WaitUntil(Func<Task<bool>> condition)
    {
        // The deadline is Satellite.Wait, 60 seconds, from the first call.
        var until = DateTime.UtcNow + Satellite.Wait;
        while (!await condition())
        {
            // The condition is always tested before the deadline, so a condition that turns true
            // just in time still passes.
            Assert.True(DateTime.UtcNow < until, "timed out");
            await Task.Delay(100);
        }
    }

    /// <summary>
    /// A collection whose Run and Stop do nothing; the tests only use its Name.
    /// </summary>
    private sealed class Collection : CollectionItem
    {
        public override void Run() { }
        public override Task Stop() => Task.CompletedTask;
    }

    /// <summary>
    /// A cache save that lasts until the caller's token is cancelled (one without a token saves at once).
    /// </summary>
    private sealed class SaveUntilCancelled : INotificationMessageCacheSaver
    {
        /// <summary>
        /// When the token can be cancelled, the returned task ends only as cancelled; with
        /// CancellationToken.None it finishes at once.
        /// </summary>
        public Task SaveAsync(NotificationMessageItem notification, CancellationToken cancellationToken) =>
            cancellationToken.CanBeCanceled ? Task.Delay(Timeout.Infinite, cancellationToken) : Task.CompletedTask;

        /// <summary>
        /// Flushing a batch always succeeds at once.
        /// </summary>
        public Task FlushBatchAsync(Guid batchId, CancellationToken cancellationToken) => Task.CompletedTask;
    }

    /// <summary>
    /// A local cache whose three messages come only after the queue's workflow has found it empty and begun waiting.
    /// </summary>
    private sealed class LateCache : INotificationMessageCacheRepository
    {
        /// <summary>
        /// The 3-second delay lets the queue's workflow find the cache empty and start waiting
        /// before anything is yielded.
        /// </summary>
        public async System.Collections.Generic.IAsyncEnumerable<NotificationMessageItem> GetNotificationMessagesAsync(CancellationToken cancellationToken = default)
        {
            await Task.Delay(TimeSpan.FromSeconds(3), cancellationToken);
            INotificationDataDto data = new CollectionEventDto { CollectionName = "Volumes" };
            for (var i = 0; i < 3; i++)
                yield return new NotificationMessageItem(Guid.NewGuid(), NotificationMessageType.CollectingStarted, data, JsonSerializer.Serialize(data), BatchInfo.Empty);
        }

        /// <summary>
        /// The replay only reads from this cache, so its other members throw.
        /// </summary>
        public Task SaveAsync(System.Collections.Generic.IEnumerable<NotificationMessageItem> notifications, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<int> RemoveNotificationAndAllBeforeAsync(Guid messageId, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<int> CountAsync(CancellationToken cancellationToken = default) => throw new NotSupportedException();
    }

    /// <summary>
    /// The main database: counts the messages saved.
    /// </summary>
    private sealed class SavedMessages : INotificationMessageRepository
    {
        /// <summary>
        /// Updated with Interlocked because saves can come from the queue's workflow thread while
        /// the test reads Count.
        /// </summary>
        private int _count;
        public int Count => _count;

        public Task SaveAsync(System.Collections.Generic.IEnumerable<NotificationMessageItem> items)
        {
            // Each call adds the number of items in its batch, so a batch of two counts as two.
            Interlocked.Add(ref _count, items.Count());
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns null, so no message is ever found in this repository.
        /// </summary>
        public Task<NotificationMessageDto> FindAsync(Guid messageId) => Task.FromResult<NotificationMessageDto>(null);
        public Task<int> RemoveAsync(IdentifiersIntervalDto[] messageIds) => throw new NotSupportedException();
        public Task<NotificationMessageDto> FindAsync(long ordinalId) => throw new NotSupportedException();
        public Task<NotificationMessagesResultDto> GetFromBeginning(long byteSizeLimit, long minimalId, long maximalId) => throw new NotSupportedException();
        public Task<int> CountAsync() => throw new NotSupportedException();
    }

    /// <summary>
    /// Adds the batch id and the last-of-batch flag to a plain record, so the event path sees a
    /// batch record.
    /// </summary>
    private sealed class BatchRecord : RecordItem, IBatchRecord
    {
        public Guid Batch { get; init; }
        public bool Last { get; init; }
    }

    public sealed class Satellite : IAsyncLifetime
    {
        /// <summary>
        /// One limit used both for the fixture's startup waits and for every WaitUntil.
        /// </summary>
        public static readonly TimeSpan Wait = TimeSpan.FromSeconds(60);
        /// <summary>
        /// Holds the service's config, storage and logs, and is deleted in DisposeAsync.
        /// </summary>
        private readonly string _folder = Directory.CreateTempSubdirectory("dcs").FullName;
        /// <summary>
        /// The agent-side ChannelHost listens on this port, and the service is given the same port
        /// to connect to.
        /// </summary>
        private readonly int _port = FreePort();
        private ChannelHost _agentHost;
        private Microsoft.Extensions.Hosting.IHost _host;

        /// <summary>
        /// Passed to the service as its agent id; it also names the storage subfolder that Database
        /// resolves into.
        /// </summary>
        public Guid AgentId { get; } = Guid.NewGuid();
        public RecordMessageNotificationRepository Notifications { get; } = new(NullLogger<RecordMessageNotificationRepository>.Instance);
        public ChannelEndPoint EndPoint { get; private set; }
        public IServiceProvider Services => _host.Services;
        /// <summary>
        /// The task running the satellite host; tests check it has not completed.
        /// </summary>
        public Task<int> Run { get; private set; }

        /// <summary>
        /// Where the service keeps its files for this agent id.
        /// </summary>
        public string Database(string name) => Path.Combine(_folder, "storage", AgentId.ToString(), name);

        public async Task InitializeAsync()
        {
            // Its Registrations channel receives each satellite's registration.
            var agent = new RemedyServiceTests.RegisteringAgent();
            // Listens under the agent host's pier id, so the service treats it as its host.
            _agentHost = new ChannelHost(_port, new HostConfiguration
            {
                PierName = OneAgentNetworkConstants.AgentHostPierId.Value, IPListeningStrategy = new IPv6LoopbackV4Strategy()
            })
            {
                MessageSerializer = ProtobufNetSerializerFactory.Create()
            };
            // The registering agent, the collector contract and the notification contract together
            // make up all the host-side services the satellite reaches here.
            _agentHost.PublishSingleton(agent);
            _agentHost.PublishSingleton(new ServerCollectorContractService(NullLogger<ServerCollectorContractService>.Instance));
            _agentHost.PublishSingleton(new RecordMessageNotificationContractService(Notifications));
            // Started before the service so that its first connection attempt finds a listener.
            await _agentHost.StartAsync(CancellationToken.None);
            var storage = Path.Combine(_folder, "storage");
            var logs = Path.Combine(_folder, "logs");
            // A reconnect delay of 0.2 s keeps a failed first connection from slowing startup.
            var args = new[]
            {
                "--Config=" + Path.Combine(_folder, "satellite.yaml"), "--AgentId:Value=" + AgentId, "--AgentType=Worker",
                "--Connection:Enable=true", "--Connection:AgentPort=" + _port, "--Connection:ReconnectDelay=00:00:00.2",
                "--Folders:StorageFolder:Linux=" + storage, "--Folders:StorageFolder:Windows=" + storage,
                "--Logging:LogsFolder:Linux=" + logs, "--Logging:LogsFolder:Windows=" + logs,
                // The limits of 021's appsettings.yaml, which the agent's appsettings.yaml beside this program replaces.
                "--Logging:LogFileSizeLimitBytes=1048576", "--Logging:LogFilesCountLimit=1", "--Logging:LogArchivesCountLimit=1"
            };
            // The program's own service registrations, as its Main hands them to the satellite host.
            var registerServices = typeof(MelneRio.Agent.DataCollectionService.Program)
                .GetMethod("RegisterServices", BindingFlags.NonPublic | BindingFlags.Static)!
                .CreateDelegate<Action<HostBuilderContext, IServiceCollection>>();
            // Built with the program's own registrations and an empty second callback, so the
            // service has exactly what its Main gives it.
            _host = new HostBuilder().ConfigureSatellite<DataCollectionServiceConfig>(DataCollectionPackage.SatelliteType, args,
                registerServices, (_, _) => { }).BuildSatelliteSafe();
            // Runs the host in the background; the fixture goes on while it starts up.
            Run = Task.Run(_host.RunSatelliteSafe);
            // The first registration from the service supplies the endpoint; if none arrives
            // within Wait, WaitAsync throws and the fixture fails.
            var registration = await agent.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait);
            // A registration from any other satellite type stops the fixture rather than letting
            // tests run against it.
            if (registration.Info.SatelliteType != DataCollectionPackage.SatelliteType)
                throw new InvalidOperationException("Another satellite registered");
            EndPoint = registration.EndPoint;
            // The contracts answer once the collector is made (CollectorAccessor.Get waits for it).
            await Task.Run(() => EndPoint.GetProxyFor<IClassPoolContract>().List(new PageRequest { Limit = 1 })).WaitAsync(Wait);
        }

        /// <summary>
        /// The host is stopped before the ChannelHost so the service does not keep reconnecting to
        /// a closed port.
        /// </summary>
        public async Task DisposeAsync()
        {
            if (_host is not null)
                await _host.StopAsync();
            _host?.Dispose();
            _agentHost?.Stop();
            // Pooled SQLite connections keep the database files open; clearing the pools releases
            // them so the folder can be deleted.
            SqliteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick a free port, which is read and released for the
        /// ChannelHost.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
