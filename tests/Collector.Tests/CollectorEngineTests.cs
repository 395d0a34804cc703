using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Net;
using System.Management;
using System.Xml.Serialization;
using MelneRio.Collector;
using MelneRio.Collector.Common.Management;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Storage.Database.Corvus.Full.Request;
using MelneRio.Collector.Storage.Database.Corvus.Full.Request.Collection;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Xunit;
using Engine = MelneRio.Collector.Collector;

namespace Collector.Tests;

/// <summary>
/// 048: the collector engine on its SQLite database (Collector.Connect migrates it with the engine's migrator), its
/// storage requests, the concurrency group pool, and its WMI helpers against the WMI stand-in (repository
/// data/wmi-perf-repository.json, shared with CollectorFoundationTests).
/// </summary>
public class CollectorEngineTests : IDisposable
{
    static CollectorEngineTests()
        => Environment.SetEnvironmentVariable("WMI_STANDIN_REPOSITORY", Path.Combine(AppContext.BaseDirectory, "data", "wmi-perf-repository.json"));

    /// <summary>A record key as the engine stores it: XML, with the row id in the public field _Id.</summary>
    public class ServiceKey
    {
        [XmlIgnore] public int _Id;
        public string Name;
    }

    private static readonly XmlSerializer Keys = new(typeof(ServiceKey));
    private readonly string _File = Path.Combine(Path.GetTempPath(), $"collector-{Guid.NewGuid():N}.db");
    private readonly Engine _Collector = new();

    public CollectorEngineTests() => _Collector.Connect(_File);

    public void Dispose()
    {
        _Collector.Dispose();
        SqliteConnection.ClearAllPools();
        File.Delete(_File);
    }

    private static string Xml(string name)
    {
        using var writer = new StringWriter();
        Keys.Serialize(writer, new ServiceKey { Name = name });
        return writer.ToString();
    }

    private int AddCollection(bool? remove = null, long? round = null)
    {
        using var context = new Context(_Collector.ConnectionString);
        var task = new TaskEntity { Uid = Guid.NewGuid(), Host = new HostEntity { Uid = Guid.NewGuid(), Name = "." }, User = new UserEntity { Uid = Guid.NewGuid(), Name = "user" } };
        var collection = new CollectionEntity { Uid = Guid.NewGuid(), Name = "Win32_Service", Task = task, Class = new ClassEntity { Uid = Guid.NewGuid(), Name = "Win32_Service", Version = "1" }, Remove = remove, Round = round };
        context.Collection.Add(collection);
        context.ChangeTracker.DetectChanges();
        context.SaveChanges();
        return collection.Id;
    }

    [Fact]
    public void CollectedRecordsAreStoredReadBackAndCleanedUp()
    {
        var id = AddCollection();
        // The WMI objects are read through the engine's helper and stored by the record context.
        using (var records = new MelneRio.Collector.EF.Record.Context(_Collector.ConnectionString))
        {
            foreach (var name in new[] { "Winmgmt", "vmms" })
            {
                var service = new ManagementObject(new ManagementScope(@"root\cimv2"), new ManagementPath($"Win32_Service.Name='{name}'"), null);
                service.SafeGet();
                records.Record.Add(new RecordEntity { collection_id = id, Key = Xml((string)service["Name"]), Value = (string)service["State"] });
            }
            records.SaveChanges();
        }

        var request = new GetRecords(id, typeof(ServiceKey), xml => Keys.Deserialize(new StringReader(xml)));
        request.Storage = _Collector.StorageManager["Main"];
        var keys = request.Perform().Cast<ServiceKey>().OrderBy(key => key.Name, StringComparer.Ordinal).ToList();
        Assert.Equal(new[] { "Winmgmt", "vmms" }, keys.Select(key => key.Name));
        Assert.All(keys, key => Assert.True(key._Id > 0));

        // Removing the collection removes its records with it.
        using (var context = new Context(_Collector.ConnectionString))
        {
            context.Collection.Remove(context.Collection.Single(collection => collection.Id == id));
            context.SaveChanges();
        }
        using (var records = new MelneRio.Collector.EF.Record.Context(_Collector.ConnectionString))
            Assert.Empty(records.Record);
    }

    [Fact]
    public void WmiHelpersReadObjectsAndRaiseTheManagementErrorItself()
    {
        var scope = new ManagementScope(@"root\cimv2");
        var service = new ManagementObject(scope, new ManagementPath("Win32_Service.Name='Winmgmt'"), null);
        service.SafeGet();
        Assert.Equal("Running", service["State"]);
        Assert.NotNull(service.SafeGetMethodParameters("StopService"));

        // The reflection wrapper is taken off: callers see WMI's own error.
        Assert.Equal(ManagementStatus.NotFound, Assert.Throws<ManagementException>(() => service.SafeGetMethodParameters("PauseService")).ErrorCode);
        var missing = new ManagementObject(scope, new ManagementPath("Win32_Service.Name='Nothing'"), null);
        Assert.Throws<ManagementException>(() => missing.SafeGet());
    }

    [Fact]
    public void CollectionRequestsReadTheStoredFlagsAndRound()
    {
        var main = _Collector.StorageManager["Main"];
        var unset = AddCollection();
        var set = AddCollection(remove: false, round: 7);

        // A collection with no stored flag counts as flagged for removal.
        Assert.True(new GetRemoveNotificationFlag(unset) { Storage = main }.Perform());
        Assert.False(new GetRemoveNotificationFlag(set) { Storage = main }.Perform());
        Assert.Null(new GetRound(unset) { Storage = main }.Perform());
        Assert.Equal(7, new GetRound(set) { Storage = main }.Perform());
        Assert.Throws<InvalidOperationException>(() => new GetRound(-1) { Storage = main }.Perform());
    }

    [Fact]
    public void ResetEmptiesTheResourceTables()
    {
        using (var context = new Context(_Collector.ConnectionString))
        {
            var resource = new ResourceEntity { Uid = Guid.NewGuid(), Name = "Services" };
            context.BackupClassResource.Add(new MelneRio.Collector.Backup.EF.Full.BackupClassResourceEntity { Uid = Guid.NewGuid(), Name = "Win32_Service", Resource = resource });
            context.ChangeTracker.DetectChanges();
            context.SaveChanges();
        }

        new Reset { Storage = _Collector.StorageManager["Main"] }.Perform();

        using (var context = new Context(_Collector.ConnectionString))
        {
            Assert.Empty(context.Resource);
            Assert.Empty(context.BackupClassResource);
        }
    }

    [Fact]
    public void MainStorageSelectsTheHostPoolRequests()
    {
        var main = _Collector.StorageManager["Main"];
        var uid = Guid.NewGuid();

        var added = main["Pool", "Host"]["Uid", uid]["Name", "hv01"]["Add"].Create().Execute().Cast<Tuple<int, string>>().Result;
        var hosts = main["Pool", "Host"]["Load"].Create().Execute().Cast<System.Collections.Generic.Dictionary<Guid, Tuple<int, string>>>().Result;

        Assert.Equal(added, hosts[uid]);
        Assert.Equal("hv01", added.Item2);
        Assert.Throws<NotSupportedException>(() => main["Pool", "Task"]["Load"].Create());
    }

    private const string Resources = """
        <resources xmlns="urn:cyleno.one:collector" configuration="services">
          <resource uid="5e0c1f3a-1d6e-4a43-9a55-8f1d7a8c2b01" name="Class.Service">
            <class name="Win32_Service" version="1">
              <member name="Name" type="String" key="true" />
              <member name="State" type="String" />
              <member name="ProcessId" type="Long" />
            </class>
          </resource>
          <resource uid="5e0c1f3a-1d6e-4a43-9a55-8f1d7a8c2b02" name="Collection.Services">
            <collection class="Class.Service" query="SELECT Name, State, ProcessId FROM Win32_Service" />
          </resource>
          <resource uid="5e0c1f3a-1d6e-4a43-9a55-8f1d7a8c2b04" name="Collection.StoppedServices">
            <collection class="Class.Service" query="SELECT Name, State, ProcessId FROM Win32_Service WHERE State = 'Stopped'" />
          </resource>
          <resource uid="5e0c1f3a-1d6e-4a43-9a55-8f1d7a8c2b05" name="Collection.Vmms">
            <collection class="Class.Service" query="SELECT Name, State, ProcessId FROM Win32_Service WHERE Name = 'vmms'" />
          </resource>
          <resource uid="5e0c1f3a-1d6e-4a43-9a55-8f1d7a8c2b03" name="Task.Services">
            <task><collection resource="Collection.Services" /><collection resource="Collection.StoppedServices" /></task>
          </resource>
        </resources>
        """;

    /// <summary>
    /// The job: the resource file's task deployed for a host and a user of the pools, run; its WMI collections report
    /// each service as an added record (one batch per pass), then, after a service is started, only what changed: its
    /// record updated in one collection, and gone from the other, whose query no longer finds it.
    /// </summary>
    [Fact]
    public async Task WmiTaskOfTheResourceFileReportsItsRecordsAndThenTheirChanges()
    {
        SetApusLogs();
        ICollector collector = _Collector;
        Assert.Equal("empty", ((IProperties)collector.ResourcePool)["Configuration"]);
        var file = Path.Combine(Path.GetTempPath(), $"resources-{Guid.NewGuid():N}.xml");
        File.WriteAllText(file, Resources);
        collector.ResourcePool.Load(file);
        File.Delete(file);
        Assert.Equal("services", ((IProperties)collector.ResourcePool)["Configuration"]);
        Assert.Equal(new[] { "Name", "ProcessId", "State" },
            collector.ClassPool[Guid.Parse("5e0c1f3a-1d6e-4a43-9a55-8f1d7a8c2b01")].GetEnumerator().ToEnumerable<IMember>().Select(member => member.Name).Order());

        var host = collector.HostPool.CreateDefault("localhost");
        var user = collector.UserPool.GetOrCreateCurrent();
        collector.Start();
        var task = collector.TaskPool.Deploy("Task.Services", host.Id, user.Id, ETaskFeature.None);
        var collections = task.GetEnumerator().ToEnumerable<ICollection>().ToList();
        var changes = new System.Collections.Concurrent.BlockingCollection<(string Collection, string Kind, object Value, IRecord Record)>();
        var completed = new SemaphoreSlim(0);
        foreach (var collection in collections)
        {
            var name = collection.Name;
            collection.RecordAdded += (_, record) => changes.Add((name, "added", record.Field("Name"), record));
            collection.RecordUpdated += (_, record) => changes.Add((name, "updated", record.Field("State"), record));
            collection.RecordRemoved += (_, key) => changes.Add((name, "removed", key.GetEnumerator().ToEnumerable<IField>().Single().Value, null));
            collection.CollectingCompleted += _ => completed.Release();
        }
        async Task<System.Collections.Generic.List<(string Collection, string Kind, object Value, IRecord Record)>> Pass(int count)
        {
            for (var i = 0; i < collections.Count; ++i)
                Assert.True(await completed.WaitAsync(TimeSpan.FromSeconds(30)));
            var passed = changes.GetConsumingEnumerable().Take(count).OrderBy(change => change.Collection).ToList();
            Assert.Equal(0, changes.Count);
            return passed;
        }

        task.Run(null);
        var first = await Pass(3);
        Assert.Equal(ETaskState.Running, task.State);
        Assert.Equal(new[] { ("Collection.Services", "added", "Winmgmt"), ("Collection.Services", "added", "vmms"), ("Collection.StoppedServices", "added", "vmms") },
            first.Select(change => (change.Collection, change.Kind, (string)change.Value)));
        Assert.Equal(0L, first[1].Record.Field("ProcessId"));
        Assert.Equal(new[] { false, true, true }, first.Select(change => ((IBatchRecord)change.Record).Last));

        // The service is started through a data source of the host.
        var source = new MelneRio.Collector.Flesh.WMI.DataSource(host.Id, host.Name, user.Id, null, @"root\cimv2");
        source.Connect();
        Assert.Equal(0, ((System.Collections.Generic.IDictionary<string, object>)source.ExecProcedure(
            ("Win32_Service.Name='vmms'", "StartService", (System.Collections.Generic.Dictionary<string, object>)null)))["ReturnValue"]);
        collections.ForEach(collection => collection.Run());
        Assert.Equal(new[] { ("Collection.Services", "updated", "Running"), ("Collection.StoppedServices", "removed", "vmms") },
            (await Pass(2)).Select(change => (change.Collection, change.Kind, (string)change.Value)));
    }

    /// <summary>
    /// The Apus runtime that the host pool starts writes its logs in the temporary folder.
    /// </summary>
    private static void SetApusLogs()
    {
        MelneRio.Collector.Foundation.Apus.Local.Log.LogSettingsManager.BasePath = Path.GetTempPath();
        MelneRio.Collector.Foundation.Apus.Local.Log.LogSettingsManager.Level = Microsoft.Extensions.Logging.LogLevel.Warning;
        MelneRio.Collector.Foundation.Apus.Local.Log.LogSettingsManager.FileSizeLimitBytes = 1 << 20;
        MelneRio.Collector.Foundation.Apus.Local.Log.LogSettingsManager.FilesCountLimit = 1;
        MelneRio.Collector.Foundation.Apus.Local.Log.LogSettingsManager.ArchivesCountLimit = 1;
    }

    /// <summary>
    /// The resource file's task deployed for the default host and the current user on the started collector.
    /// </summary>
    private ITask DeployServices()
    {
        SetApusLogs();
        ICollector collector = _Collector;
        var file = Path.Combine(Path.GetTempPath(), $"resources-{Guid.NewGuid():N}.xml");
        File.WriteAllText(file, Resources);
        collector.ResourcePool.Load(file);
        File.Delete(file);
        var (host, user) = (collector.HostPool.CreateDefault("localhost"), collector.UserPool.GetOrCreateCurrent());
        collector.Start();
        return collector.TaskPool.Deploy("Task.Services", host.Id, user.Id, ETaskFeature.None);
    }

    /// <summary>
    /// The job: a collection migrated to another collection resource takes its name, and in the database its origin,
    /// and reports Migrated; it keeps its stored records, so its next pass reports only what the resource's query no
    /// longer finds.
    /// </summary>
    [Fact]
    public async Task MigratedCollectionKeepsItsRecordsAndReportsOnlyTheDifference()
    {
        var collection = DeployServices().GetEnumerator().ToEnumerable<ICollection>().Single(collection => collection.Name == "Collection.Services");
        var changes = new System.Collections.Concurrent.ConcurrentQueue<string>();
        var completed = new SemaphoreSlim(0);
        var migrated = new System.Collections.Generic.List<(Guid, Guid)>();
        collection.RecordAdded += (_, record) => changes.Enqueue("added " + record.Field("Name"));
        collection.RecordRemoved += (_, key) => changes.Enqueue("removed " + key.GetEnumerator().ToEnumerable<IField>().Single().Value);
        collection.CollectingCompleted += _ => completed.Release();
        collection.Migrated += (id, to) => migrated.Add((id, to));
        collection.Run();
        Assert.True(await completed.WaitAsync(TimeSpan.FromSeconds(30)));
        Assert.Equal(2, changes.Count);
        changes.Clear();

        collection.Migrate("Collection.Vmms");
        var vmms = Guid.Parse("5e0c1f3a-1d6e-4a43-9a55-8f1d7a8c2b05");
        Assert.Equal((collection.Id, vmms), Assert.Single(migrated));
        using (var context = new Context(_Collector.ConnectionString))
        {
            var stored = context.Collection.Single(stored => stored.Uid == collection.Id);
            Assert.Equal(("Collection.Vmms", (Guid?)vmms), (stored.Name, stored.Origin));
        }
        collection.Run();
        Assert.True(await completed.WaitAsync(TimeSpan.FromSeconds(30)));
        Assert.Equal(new[] { "removed Winmgmt" }, changes);
        Assert.Equal("Collection.Vmms", collection.Name);
    }

    /// <summary>
    /// The job: the collections of a task switched to another user read their host as that user; WMI refuses a named
    /// user on a local connection, so the next pass fails.
    /// </summary>
    [Fact]
    public async Task CollectionsReadAsTheUserTheirTaskSwitchedTo()
    {
        var task = DeployServices();
        var collection = task.GetEnumerator().ToEnumerable<ICollection>().First();
        var states = new System.Collections.Concurrent.ConcurrentQueue<ECollectionState>();
        var completed = new SemaphoreSlim(0);
        collection.StateChanged += (_, state, _) => states.Enqueue(state);
        collection.CollectingCompleted += _ => completed.Release();
        task.SwitchUser(_Collector.UserPool.Create("operator", null).Id);
        collection.Run();
        Assert.True(await completed.WaitAsync(TimeSpan.FromSeconds(30)));
        Assert.Contains(ECollectionState.Limping, states);
    }

    /// <summary>
    /// A static method of a collection's class calls WMI with the arguments set; a call that WMI answers with an
    /// error code has not succeeded; a method that the class lacks is none.
    /// </summary>
    [Fact]
    public void StaticMethodOfTheCollectionsClassCallsWmiWithItsArguments()
    {
        var collection = DeployServices().GetEnumerator().ToEnumerable<ICollection>().First();
        Assert.Null(collection.GetStaticMethod("PauseService"));
        var create = collection.GetStaticMethod("Create");
        create.Set("Name", "Spooler");
        Assert.Equal(0u, create.Invoke());

        create.Set("Name", "vmms");
        var call = create.CreateCall(null);
        call.Execute();
        Assert.True(SpinWait.SpinUntil(() => call.State == EMethodCallState.Completed, TimeSpan.FromSeconds(30)));
        var result = (IFieldMethodResult)call.Result;
        Assert.False(result.IsSucceeded);
        Assert.Equal(23u, result.Cast<IFieldMethodArgument>().Single().Value);
    }

    /// <summary>
    /// The rules of the pools the job rests on: merging keeps or replaces resources (and their classes) by the mode;
    /// the default host is kept by name and replaced by another, in the database too; there is one current user and
    /// its password is hidden; a task for an unknown user is refused; the collector's stop stops the running tasks
    /// and its start runs them again; a removed task leaves the database.
    /// </summary>
    [Fact]
    public void PoolsKeepTheirRules()
    {
        SetApusLogs();
        ICollector collector = _Collector;
        var file = Path.Combine(Path.GetTempPath(), $"resources-{Guid.NewGuid():N}.xml");
        var classId = Guid.Parse("5e0c1f3a-1d6e-4a43-9a55-8f1d7a8c2b01");
        File.WriteAllText(file, Resources);
        collector.ResourcePool.Load(file);
        File.WriteAllText(file, Resources.Replace("version=\"1\"", "version=\"2\""));
        collector.ResourcePool.Merge(file, EMergeMode.SkipDuplicate);
        Assert.Equal("1", collector.ClassPool[classId].Version);
        collector.ResourcePool.Merge(file, EMergeMode.ReplaceExisting);
        Assert.Equal("2", collector.ClassPool[classId].Version);
        File.Delete(file);

        var host = collector.HostPool.CreateDefault("localhost");
        Assert.Same(host, collector.HostPool.CreateDefault("LOCALHOST"));
        var other = collector.HostPool.CreateDefault("127.0.0.1");
        Assert.Equal((Guid.Empty, "127.0.0.1"), (other.Id, other.Name));
        Assert.Equal("127.0.0.1", new MelneRio.Collector.Flesh.HostPool().GetEnumerator().ToEnumerable<IHost>().Single().Name);

        var user = collector.UserPool.GetOrCreateCurrent();
        Assert.Same(user, collector.UserPool.GetOrCreateCurrent());
        Assert.True(user.IsCurrent);
        Assert.False(user.IsPasswordAvailable);

        Assert.Throws<MelneRio.Net.HResultException>(() => collector.TaskPool.Deploy("Task.Services", other.Id, Guid.NewGuid(), ETaskFeature.None));
        var task = collector.TaskPool.Deploy("Task.Services", other.Id, user.Id, ETaskFeature.None);
        collector.Start();
        task.Run(null);
        collector.Stop();
        Assert.Equal(ETaskState.Stopped, task.State);
        collector.Start();
        Assert.Equal(ETaskState.Running, task.State);

        collector.TaskPool.Remove(task.Id);
        Assert.False(collector.TaskPool.Contains(task.Id));
        using var context = new Context(_Collector.ConnectionString);
        Assert.Empty(context.Task);
        Assert.Empty(context.Collection);
    }

    [Fact]
    public void CollectorRunsOnlyOnAConnectedStorageAndKeepsItsConcurrencyGroups()
    {
        var states = new System.Collections.Generic.List<ECollectorState>();
        ICollector collector = _Collector;
        collector.CollectorStateChanged += states.Add;
        collector.Start();
        collector.Stop();
        Assert.Equal(new[] { ECollectorState.Running, ECollectorState.Stopped }, states);

        var group = collector.ConcurrencyGroupPool.CreateGroup("Backup", 3);
        Assert.Throws<ArgumentException>(() => collector.ConcurrencyGroupPool.CreateGroup("Backup", 1));
        // A new pool restores the stored group beside the built-in Utility group.
        var restored = new MelneRio.Collector.Flesh.ConcurrencyGroupPool();
        Assert.Equal(3, restored.At(group.Id).ConcurrencyGrade);
        Assert.Equal(4, restored.Find("Utility").ConcurrencyGrade);

        ((IDatabaseStorage)_Collector).Disconnect();
        Assert.Throws<InvalidOperationException>(() => collector.Start());
    }

    /// <summary>The SQL Server migrations add the concurrency groups in their own migration: no earlier target model
    /// holds them, so the script makes no stray tables for them and the step from Eraser's model creates them.</summary>
    [Fact]
    public void SqlServerMigrationsAddTheConcurrencyGroupsInTheirOwnMigration()
    {
        using var context = new MelneRio.Collector.EF.Migrations.MsSql.FullMsSqlMigrationContext("Server=none");
        Assert.DoesNotContain("ConcurrencyGroupEntity", context.GetService<IMigrator>().GenerateScript());
        IRelationalModel Model(Migration m) => context.GetService<IModelRuntimeInitializer>().Initialize(m.TargetModel).GetRelationalModel();
        var steps = context.GetService<IMigrationsModelDiffer>().GetDifferences(
            Model(new MelneRio.Collector.EF.Migrations.MsSql.Eraser()), Model(new MelneRio.Collector.EF.Migrations.MsSql.ConcurrencyGroup()));
        Assert.Equal(new[] { "concurrency.group", "resource.concurrency.group" }, steps.OfType<CreateTableOperation>().Select(o => o.Name));
    }

    [Fact]
    public async Task AContextThatWritesAgainAfterItsReleaseWaitsForTheSingleWriterGate()
    {
        // Connect chose SQLite, which turns the single-writer gate on.
        using var first = new Context(_Collector.ConnectionString);
        using var second = new Context(_Collector.ConnectionString);
        MelneRio.Collector.EF.SingleWriterSemaphore.WaitByContext(first);
        MelneRio.Collector.EF.SingleWriterSemaphore.ReleaseByContext(first, false);
        MelneRio.Collector.EF.SingleWriterSemaphore.WaitByContext(first);

        // The first context writes again, so the second one waits until it releases.
        var other = MelneRio.Collector.EF.SingleWriterSemaphore.WaitByContextAsync(second, CancellationToken.None);
        try
        {
            await Task.WhenAny(other, Task.Delay(500));
            Assert.False(other.IsCompleted);
        }
        finally
        {
            MelneRio.Collector.EF.SingleWriterSemaphore.ReleaseByContext(first, false);
            await other;
            MelneRio.Collector.EF.SingleWriterSemaphore.ReleaseByContext(second, false);
        }
    }
}
