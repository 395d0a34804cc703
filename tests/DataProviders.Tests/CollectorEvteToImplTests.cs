/*
 * Drives the EvteTo collector through its state events, and through one collection against a local
 * server loaded from data/vcenter.json. The second test trusts the server's certificate through
 * the collector's net_sec_policy property and deploys a task and a topology_nonincremental
 * collection. It then watches the collection's state from an Updated handler that records the
 * state and then waits on a gate. Resetting the gate holds a cycle inside the handler, so a
 * concurrent stop can be seen in its Stopping state before it completes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector;
using MelneRio.NetSec;
using VCenterStandIn;
using Xunit;

namespace DataProviders.Tests
{
    /// <summary>
    /// The states of an EvteTo collection (057) over its cycles, a lost listener and a stop.
    /// </summary>
    public class CollectorEvteToImplTests
    {
        [Fact]
        public void StartAndStop_RaiseTheStateChangedEvent()
        {
            var collector = new Collector.EvteTo.Impl.Collector();
            var states = new List<ECollectorState>();
            // Subscribing before Start captures both transitions; Assert.Equal needs exactly
            // Running then Stopped, so any extra event fails the test.
            collector.CollectorStateChanged += states.Add;
            collector.Start();
            collector.Stop();
            Assert.Equal([ECollectorState.Running, ECollectorState.Stopped], states);
        }

        [Fact]
        public void ACollectionIsRunningBetweenCycles_AndRunsAgainAfterALostListenerOrAStop()
        {
            using var server = StandInServer.Start(Path.Combine(AppContext.BaseDirectory, "data", "vcenter.json"));
            var collector = new Collector.EvteTo.Impl.Collector();
            ((NetSecPolicy)((IProperties)collector)["net_sec_policy"]).AddTrustedSslThumbprint("127.0.0.1", server.Port, server.Certificate.GetCertHash());
            collector.Start();
            try
            {
                var task = collector.TaskPool.Deploy("vcenter", collector.HostPool.Create($"127.0.0.1:{server.Port}").Id,
                    collector.UserPool.Create("administrator@vsphere.local", "Stand-in-1").Id, ETaskFeature.None);
                // The interval is set after Deploy and before Run, so the timed cycle that follows
                // fits well within the 30 s waits below.
                var collection = task.Deploy("topology_nonincremental");
                ((IProperties)collection)["update_interval_ms"] = 3000;
                var states = new BlockingCollection<ECollectionState>();
                // The gate starts set, so the handler returns at once during the first two cycles.
                var gate = new ManualResetEventSlim(true);
                // Updates with a null set are skipped, so only updates that carry data count as
                // cycles.
                CompositionSetUpdatedDelegate handler = (id, set) => { if (set != null) { states.Add(collection.State); gate.Wait(); } };
                ((IComposition)collection).Updated += handler;
                collection.Run();
                // The first cycle and the one that follows at once, when the interval is read.
                for (int i = 0; i < 2; i++)
                {
                    // Each cycle must be seen within 30 s and must report Running while its
                    // handler runs.
                    Assert.True(states.TryTake(out var state, TimeSpan.FromSeconds(30)));
                    Assert.Equal(ECollectionState.Running, state);
                }

                // Without a listener the timed cycle is cancelled; with a new one the collection runs again.
                ((IComposition)collection).Updated -= handler;
                Assert.True(SpinWait.SpinUntil(() => collection.State == ECollectionState.Stopped, 10000));
                // Drains any states left from cycles before the removal, so the next TryTake sees
                // only the new run.
                while (states.TryTake(out _)) { }
                ((IComposition)collection).Updated += handler;
                // From here the handler blocks after recording, which holds the cycle inside the
                // listener.
                gate.Reset();
                collection.Run();
                Assert.True(states.TryTake(out _, TimeSpan.FromSeconds(30)));

                // A stop that comes while the listener handles the update ends when it returns.
                var stop = Task.Run(() => collection.Stop());
                // Stop runs on a pool thread because it does not return while the handler is
                // blocked; meanwhile the state must read Stopping.
                Assert.True(SpinWait.SpinUntil(() => collection.State == ECollectionState.Stopping, 10000));
                // Releasing the handler lets the blocked cycle finish, and with it the stop.
                gate.Set();
                Assert.True(stop.Wait(10000));
                Assert.Equal(ECollectionState.Stopped, collection.State);
            }
            finally
            {
                // The collector is stopped even when an assertion above fails.
                collector.Stop();
            }
        }
    }
}
