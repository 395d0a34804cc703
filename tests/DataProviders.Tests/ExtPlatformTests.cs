/*
 * Runs the extended platform collector and its collections with an in-memory store, chosen by an
 * empty connection string. One test starts the COM-facing collector and deploys an About task for
 * a platform given through deployment data. It then reads the record the collection stores after a
 * subscriber has received it. Another test feeds a collection records, then none, then records
 * again, and checks its Limping and Connected states; the last test checks when the store's
 * context enables sensitive data logging.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Collector.ExtPlatform;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Models;
using MelneRio.Collector;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Xunit;

namespace DataProviders.Tests;

/// <summary>
/// 049: the extended platform collector's COM-visible entry point (CollectorExtPlatform) started as a native caller
/// starts it, with its in-memory store (an empty connection string), runs a task of an extended platform.
/// </summary>
public class ExtPlatformTests
{
    /// <summary>
    /// Answers deployment data lookups from a dictionary: an unknown name gives null instead of
    /// throwing, and Keys copies the dictionary's names into an array.
    /// </summary>
    private sealed class DeploymentData(Dictionary<string, object> values) : IDeploymentData
    {
        public object this[string name] => values.TryGetValue(name, out var value) ? value : null;
        public string[] Keys() => values.Keys.ToArray();
    }

    [Fact]
    public void TheAboutTaskOfAPlatformCollectsTheCollectorVersion()
    {
        var collector = new CollectorExtPlatform();
        ((IProperties)collector)["ConnectionString"] = "";
        ((IProperties)collector)["CollectionsCheckIntervalMsec"] = 200L;
        ((ICollector)collector).Start();
        Assert.Equal(ECollectorState.Running, collector.State());

        // Host and user are created in the collector's pools; only their Ids are passed to Deploy.
        var host = ((IHostPool)collector.HostPool).Create("vbr01.lab.local");
        var user = ((IUserPool)collector.UserPool).GetOrCreateCurrent();
        // The platform's id and name travel as deployment data under the adapter's property names.
        var task = collector.TaskPool.Deploy("About", host.Id, user.Id, ETaskFeature.None, new DeploymentData(new()
        {
            [TaskDeploymentDataAdapter.PropertyNamePlatformId] = "{8a4c7d3e-1f5b-4e2a-9c6d-0b1e2f3a4b5c}",
            [TaskDeploymentDataAdapter.PropertyNamePlatformName] = "Nutanix AHV",
        }));
        // The caller subscribes to the collection's changes: only then are they kept in the store.
        var about = task.Cast<ComCollectionBase>().Single();
        // The handler is attached before task.Run, so the first Added change cannot be missed.
        var changes = new BlockingCollection<ICompositionRecord>();
        about.RecordsChanged += records => { foreach (var r in records) changes.Add(r); };
        task.Run(null);

        Assert.True(changes.TryTake(out var change, TimeSpan.FromSeconds(30)));
        Assert.Equal(ECompositionRecordKind.Added, change.Kind);
        // The change is stored once the subscribers have it.
        var deadline = DateTime.UtcNow.AddSeconds(10);
        // Polls every 50 ms for up to 10 s; the collector is stopped either way, and Assert.Single
        // below fails if no record was stored.
        while (about.AllRecords.Count == 0 && DateTime.UtcNow < deadline)
            System.Threading.Thread.Sleep(50);
        ((ICollector)collector).Stop();

        var record = Assert.IsType<AboutInfo>(Assert.Single(about.AllRecords).RecordData);
        // The collected version must equal the version of the assembly that defines AboutInfo.
        Assert.Equal(typeof(AboutInfo).Assembly.GetName().Version, record.Version);
    }

    [Fact]
    public async Task ACollectionBackFromAnEmptyResultIsConnectedAgain()
    {
        var properties = new Properties();
        ((IProperties)properties)["ConnectionString"] = "";
        ((IProperties)properties)["CollectionsDevastationToleranceMinutes"] = 5;
        // The config is built from properties that set a five-minute tolerance before the
        // collection is loaded.
        var config = new CollectorConfig(properties);
        var log = new Serilog.LoggerConfiguration().CreateLogger();
        var about = ComCollectionDefault.LoadOrCreateByColType(AboutInfo.CollectionName, Guid.NewGuid(), AboutInfo.ClassId, config, log);
        // A do-nothing subscriber is attached before Run.
        about.RecordsChanged += _ => { };
        about.Run();

        // A batch with a record returns true.
        Assert.True(await about.UpdateCollection(new[] { new AboutInfo() }));
        // The platform suddenly answers with no records: the stored one is kept for the tolerance.
        Assert.False(await about.UpdateCollection(Array.Empty<AboutInfo>()));
        Assert.Equal(ECollectionState.Limping, about.State);
        // It answers again, and the collection is connected once more.
        Assert.True(await about.UpdateCollection(new[] { new AboutInfo() }));
        Assert.Equal(ECollectionState.Connected, about.State);
        await about.Stop();
    }

    [Fact]
    public void TheStoreLogsQueryValuesOnlyWhenTheLogLevelAsksForThem()
    {
        var properties = new Properties();
        ((IProperties)properties)["ConnectionString"] = "";
        // Builds a new context from the shared properties on each call, so the LogLevel change
        // between the two calls takes effect.
        bool SensitiveDataLogged()
        {
            using var db = new CollectorDbContext(new CollectorConfig(properties), Serilog.Core.Logger.None);
            return db.GetService<IDbContextOptions>().FindExtension<CoreOptionsExtension>()!.IsSensitiveDataLoggingEnabled;
        }

        Assert.False(SensitiveDataLogged());
        ((IProperties)properties)["LogLevel"] = -1;
        // A LogLevel of -1 enables sensitive data logging.
        Assert.True(SensitiveDataLogged());
    }
}
