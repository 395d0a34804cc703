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

        private static System.Collections.Generic.List<ICompositionRecord> RunAndWait(ITask i_Task, string i_Resource, params (string, object)[] i_Properties)
        {
            var sets = new BlockingCollection<ICompositionSet>();
            var collection = i_Task.Deploy(i_Resource);
            foreach (var (name, value) in i_Properties)
                ((IProperties)collection)[name] = value;
            ((IComposition)collection).Updated += (id, set) => { if (set != null) sets.Add(set); };
            collection.Run();
            Assert.True(sets.TryTake(out var first, TimeSpan.FromSeconds(30)), i_Resource + " sent nothing");
            var records = new System.Collections.Generic.List<ICompositionRecord>();
            foreach (ICompositionRecord record in first)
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

                var inventory = RunAndWait(task, "topology_nonincremental", ("update_interval_ms", 60000));
                Assert.All(inventory, r => Assert.Equal(ECompositionRecordKind.Added, r.Kind));
                var vm = inventory.Select(r => (IRecord)r.Value).Single(r => r.Key.Cast<IField>().Select(f => f.Value).SequenceEqual(new object[] { "VirtualMachine", "vm-22" }));
                Assert.Equal("build-01", vm.Field("Name"));
                // A reference to another entity is that entity's key.
                Assert.Equal(new object[] { "HostSystem", "host-11" }, ((IRecord)vm.Field("HostSystem")).Key.Cast<IField>().Select(f => f.Value));

                var events = RunAndWait(task, "events_nonincremental", ("eventConfig.StartTime", new DateTime(2025, 11, 1)),
                    ("eventConfig.HistoryIntervalSec", int.MaxValue), ("eventConfig.MaxQueryIntervalSec", int.MaxValue))
                    .Select(r => (IRecord)r.Value).ToList();
                Assert.Equal(new[] { "GeneratedFromTaskEvent", "GeneratedFromTaskEvent", "com.evteto.vc.VmPoweredOnEvent", "esx.problem.vmfs.heartbeat.timedout" },
                    events.Select(e => (string)e.Field("Type")).OrderBy(t => t, StringComparer.Ordinal));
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
        public void ATaskWhoseLoginIsRefusedIsNotDeployed()
        {
            using var server = StandInServer.Start(DataFile);
            var collector = StartCollector(server);
            var host = collector.HostPool.Create($"127.0.0.1:{server.Port}");
            var user = collector.UserPool.Create("administrator@vsphere.local", "wrong");

            var error = Assert.Throws<HResultException>(() => collector.TaskPool.Deploy("vcenter", host.Id, user.Id, ETaskFeature.None));
            Assert.Equal((int)ErrorCode.E_ACCESSDENIED, error.HResult);
            Assert.Empty(collector.TaskPool.Cast<ITask>());
        }
    }
}
