using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using MelneRio.Collector;
using MelneRio.Enums;
using MelneRio.Net;
using MelneRio.NetSec;
using VCenterStandIn;
using Xunit;

namespace DataProviders.Tests
{
    /// <summary>
    /// The EvteTo collector (057) as its native host drives it, against the vCenter stand-in.
    /// </summary>
    public class EvteToCollectorTests
    {
        private static string DataFile => Path.Combine(AppContext.BaseDirectory, "data", "vcenter.json");

        private static ICollector StartCollector(StandInServer i_Server)
        {
            var collector = new Collector.EvteTo.Impl.Collector();
            ((NetSecPolicy)((IProperties)collector)["net_sec_policy"]).AddTrustedSslThumbprint("127.0.0.1", i_Server.Port, i_Server.Certificate.GetCertHash());
            collector.Start();
            return collector;
        }

        /// <summary>
        /// "__subscribe" is no property: its value is the collection that receives the target sets.
        /// Only the first non-null set is read, waiting up to 30 seconds.
        /// </summary>
        private static System.Collections.Generic.List<ICompositionRecord> RunAndWait(ITask i_Task, string i_Resource, params (string, object)[] i_Properties)
        {
            var sets = new BlockingCollection<ICompositionSet>();
            var collection = i_Task.Deploy(i_Resource);
            foreach (var (name, value) in i_Properties)
            {
                // The performance collection's targets are reported by the target collection it holds.
                if (name == "__subscribe")
                    ((IComposition)((IProperties)collection)["__perfTargetCollection"]).Updated += (id, set) => ((BlockingCollection<ICompositionSet>)value).Add(set);
                else
                    ((IProperties)collection)[name] = value;
            }
            ((IComposition)collection).Updated += (id, set) => { if (set != null) sets.Add(set); };
            // All handlers are attached before Run, so the first set cannot be missed.
            collection.Run();
            Assert.True(sets.TryTake(out var first, TimeSpan.FromSeconds(30)), i_Resource + " sent nothing");
            return Records(first);
        }

        private static System.Collections.Generic.List<ICompositionRecord> Records(ICompositionSet i_Set)
        {
            var records = new System.Collections.Generic.List<ICompositionRecord>();
            foreach (ICompositionRecord record in i_Set)
                records.Add(record);
            return records;
        }

        [Fact]
        public void CollectsTheInventoryAndTheEventsOfAVCenter_AsRecords()
        {
            using var server = StandInServer.Start(DataFile);
            var collector = StartCollector(server);
            try
            {
                var host = collector.HostPool.Create($"127.0.0.1:{server.Port}");
                var user = collector.UserPool.Create("administrator@vsphere.local", "Stand-in-1");
                var task = collector.TaskPool.Deploy("vcenter", host.Id, user.Id, ETaskFeature.None);

                // The long interval means only one pass is expected, and only its first set is
                // read.
                var inventory = RunAndWait(task, "topology_nonincremental", ("update_interval_ms", 60000));
                // A non-incremental first set reports every record as Added.
                Assert.All(inventory, r => Assert.Equal(ECompositionRecordKind.Added, r.Kind));
                // The key's fields are the entity type followed by its moref value.
                var vm = inventory.Select(r => (IRecord)r.Value).Single(r => r.Key.Cast<IField>().Select(f => f.Value).SequenceEqual(new object[] { "VirtualMachine", "vm-22" }));
                Assert.Equal("build-01", vm.Field("Name"));
                // A reference to another entity is that entity's key.
                Assert.Equal(new object[] { "HostSystem", "host-11" }, ((IRecord)vm.Field("HostSystem")).Key.Cast<IField>().Select(f => f.Value));

                // int.MaxValue removes both interval limits, so everything after the start time is
                // queried.
                var events = RunAndWait(task, "events_nonincremental", ("eventConfig.StartTime", new DateTime(2025, 11, 1)),
                    ("eventConfig.HistoryIntervalSec", int.MaxValue), ("eventConfig.MaxQueryIntervalSec", int.MaxValue))
                    .Select(r => (IRecord)r.Value).ToList();
                // Ordinal ordering puts upper case before lower case, so "GeneratedFromTaskEvent"
                // comes first, which a culture-aware order would not do.
                Assert.Equal(new[] { "GeneratedFromTaskEvent", "GeneratedFromTaskEvent", "com.evteto.vc.VmPoweredOnEvent", "esx.problem.vmfs.heartbeat.timedout" },
                    events.Select(e => (string)e.Field("Type")).OrderBy(t => t, StringComparer.Ordinal));
                // InternalId is boxed as a long, so the cast must be to long.
                var lostVolume = events.Single(e => (long)e.Field("InternalId") == 5102);
                Assert.Equal(("warning", "HostSystem", "host-11"), ((string)lostVolume.Field("Category"), (string)lostVolume.Field("EntityMorefType"), (string)lostVolume.Field("EntityMorefValue")));
                // The task's start and end are events of the task's entity.
                Assert.All(events.Where(e => (string)e.Field("Type") == "GeneratedFromTaskEvent"), e => Assert.Equal("vm-22", e.Field("EntityMorefValue")));
            }
            finally
            {
                collector.Stop();
            }
        }

        [Fact]
        public void ReadsCountersAsValuesOfTargetsReportedOnce()
        {
            using var server = StandInServer.Start(DataFile);
            var collector = StartCollector(server);
            try
            {
                var host = collector.HostPool.Create($"127.0.0.1:{server.Port}");
                var user = collector.UserPool.Create("administrator@vsphere.local", "Stand-in-1");
                var task = collector.TaskPool.Deploy("vcenter", host.Id, user.Id, ETaskFeature.None);
                // The inventory is loaded before the performance query, and its records are not
                // checked here.
                RunAndWait(task, "topology_nonincremental", ("update_interval_ms", 60000));

                var targets = new BlockingCollection<ICompositionSet>();
                var esx01 = new MelneRio.DataProvider.Api.MoRef("HostSystem", "host-10");
                var counter = new MelneRio.DataProvider.Api.PerfCounterQuerySpec { CounterId = "cpu.usage.average", MorefType = "HostSystem", TotalOnly = true };
                var values = RunAndWait(task, "performance", ("currentQuery:Entities", new object[] { esx01 }), ("currentQuery:Counters", new object[] { counter }),
                    ("update_interval_ms", 60000), ("__subscribe", targets));
                // Exactly one target is reported for one entity and one counter with TotalOnly.
                Assert.True(targets.TryTake(out var targetSet, TimeSpan.FromSeconds(5)));
                var target = (IRecord)Assert.Single(Records(targetSet)).Value;
                Assert.Equal(("host-10", "cpu.usage.average"), ((string)target.Field("moref_value"), (string)target.Field("counter")));
                Assert.NotEmpty(values);
                // Values name their target only by id, not by moref and counter.
                Assert.All(values, v => Assert.Equal(target.Field("id"), ((IRecord)v.Value).Field("id")));
            }
            finally
            {
                collector.Stop();
            }
        }

        [Fact]
        public void ATaskWhoseLoginIsRefusedIsNotDeployed()
        {
            using var server = StandInServer.Start(DataFile);
            var collector = StartCollector(server);
            var host = collector.HostPool.Create($"127.0.0.1:{server.Port}");
            var user = collector.UserPool.Create("administrator@vsphere.local", "wrong");

            // A refused login makes Deploy throw, and no task is left in the pool.
            var error = Assert.Throws<HResultException>(() => collector.TaskPool.Deploy("vcenter", host.Id, user.Id, ETaskFeature.None));
            Assert.Equal((int)ErrorCode.E_ACCESSDENIED, error.HResult);
            Assert.Empty(collector.TaskPool.Cast<ITask>());
        }
    }
}
