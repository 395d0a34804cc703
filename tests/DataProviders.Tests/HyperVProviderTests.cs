/*
 * Exercises the HyperV Service against file-backed WMI, performance counter and event log
 * repositories, whose paths are set in environment variables before login. LoginToCluster sets
 * those variables to the example files and logs in to the cluster, with a password the caller can
 * change. It then sets the entity manager's VhdMinUpdateInterval and enables the share HA check.
 * The first test reads the inventory, two counters and the events; the second rewrites the WMI
 * repository so that a power-off job ends in error; the third checks the HResults of a refused
 * login and of a host that is not a cluster.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces;
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;
using MelneRio.DataProvider.HyperV;
using MelneRio.Enums;
using MelneRio.Net;
using Xunit;

namespace DataProviders.Tests
{
    /// <summary>
    /// The Hyper-V provider against the stand-ins' cluster of 060's example (its WMI repository, counters and event logs).
    /// </summary>
    [Collection("Hyper-V stand-ins")]
    public class HyperVProviderTests
    {
        /// <summary>
        /// Sets process-wide environment variables, which is why the class joins an xUnit
        /// collection, whose tests do not run in parallel with each other.
        /// </summary>
        internal static void UseExampleCluster()
        {
            string data = Path.Combine(AppContext.BaseDirectory, "hyperv");
            Environment.SetEnvironmentVariable("WMI_STANDIN_REPOSITORY", Path.Combine(data, "wmi-repository.json"));
            Environment.SetEnvironmentVariable("RPM_STANDIN_DATA", Path.Combine(data, "rpm-counters.json"));
            Environment.SetEnvironmentVariable("WINEVENT_STANDIN_REPOSITORY", Path.Combine(data, "winevent-repository.json"));
        }

        /// <summary>
        /// The default password is the one the repository accepts; the refused-login test passes
        /// "wrong".
        /// </summary>
        private static Service LoginToCluster(string i_Password = "Standin-1")
        {
            UseExampleCluster();
            var service = new Service { HostType = HostTypes.HyperV_Cluster };
            service.Login("hvclu01.lab.test", @"LAB\monitor", i_Password);
            var entityManager = (IEntityManagerHyperV)service.EntityManager;
            entityManager.VhdMinUpdateInterval = 3600;
            entityManager.IsCheckShareHa = true;
            return service;
        }

        [Fact]
        public void LoadsClusterInventory_ItsPerformance_AndItsHostsEvents()
        {
            // Logs in with the example cluster's files and settings.
            var service = LoginToCluster();
            try
            {
                // The VM disks (and so the shares) are read in the background during the first cycle.
                var entities = service.EntityManager.LoadEntities(IntPtr.Zero);
                // Reloads every 500 ms for up to 30 s while every share still reports zero
                // capacity; All is true on an empty sequence, so with no shares at all the loop
                // also waits the full 30 s.
                for (var waited = Stopwatch.StartNew(); waited.Elapsed < TimeSpan.FromSeconds(30)
                     && entities.OfType<IHvShare>().All(s => s.Capacity == 0);)
                {
                    Thread.Sleep(500);
                    entities = service.EntityManager.LoadEntities(IntPtr.Zero);
                }

                // ToDictionary throws on a duplicate VM name, so names must be unique.
                var vms = entities.OfType<IHvVirtualMachine>().ToDictionary(v => v.Name);
                Assert.Equal(new[] { "app01", "db01", "web01" }, vms.Keys.OrderBy(n => n));
                Assert.Equal(2, entities.OfType<IHvHost>().Count());
                Assert.Single(entities.OfType<IHvCluster>());
                var share = entities.OfType<IHvShare>().Single();
                Assert.Equal("VMs", share.Name);
                // 4398046511104 is 4 × 1024^4.
                Assert.Equal(4398046511104UL, share.Capacity);
                // Assert.Same requires the share to reference the same VM object that the
                // inventory returned, not an equal copy.
                Assert.Same(vms["db01"], share.Vms.Single());
                Assert.False(share.IsHa);

                // No time specs, two counters; LoadNext takes one batch of results.
                var perf = service.PerfManager.CreateRealtimeEnumByTime(Array.Empty<IPerfQuerySpecByTime>(), new IPerfCounterQuerySpec[]
                {
                    new PerfCounterQuerySpec { CounterId = "dynamicMemoryVM.physicalMemory.average" },
                    new PerfCounterQuerySpec { CounterId = "virtualStorageDevice.readBytesPerSec.average" },
                }, 20, null).LoadNext();
                // Picks the metric whose entity matches the VM's value, casts its Series from
                // object[] to int series and returns the first value of the named counter.
                long Value(IMoRef i_Vm, string i_Counter) => ((object[])perf.Single(m => m.Entity.Value == i_Vm.Value).Series)
                    .Cast<PerfMetricIntSeries>().Single(s => s.Counter == i_Counter).Values[0];
                Assert.Equal(16384, Value(vms["db01"], "dynamicMemoryVM.physicalMemory.average"));
                // The disk on the share is told by its UNC path.
                Assert.Equal(52000, Value(vms["db01"], "virtualStorageDevice.readBytesPerSec.average"));

                var events = service.EventManager.CreateEnumForAllByTime(new DateTime(2025, 1, 1), DateTime.UtcNow, null, null, null, Array.Empty<IMoRef>(), 100, null, string.Empty);
                var read = new System.Collections.Generic.List<IEvent>();
                // Drains the whole enumeration into a list before asserting.
                while (events.MoveNext())
                    read.Add(events.Current);
                // System's channel is read for the cluster's and User32's events only; cluster events belong to the cluster.
                Assert.Equal(new[] { "1069 Microsoft-Windows-FailoverClustering", "18304 Microsoft-Windows-Hyper-V-VMMS", "18560 Microsoft-Windows-Hyper-V-Worker" },
                    read.Select(e => e.Type).OrderBy(t => t));
                // Event 1069 is attached to the cluster entity and not to a host.
                Assert.Equal("HvCluster", read.Single(e => e.Type.StartsWith("1069")).Entity.Type);
                Assert.Equal("error", read.Single(e => e.Type.StartsWith("1069")).Category);
            }
            finally
            {
                service.Logout();
            }
        }

        [Fact]
        public void AVmJobEndingInAnExceptionFinishesItsTaskAsError()
        {
            var service = LoginToCluster();
            string file = Path.GetTempFileName();
            try
            {
                // Reads the repository file that the environment variable points to after login.
                var repository = JsonNode.Parse(File.ReadAllText(Environment.GetEnvironmentVariable("WMI_STANDIN_REPOSITORY")));
                var host = repository["hv01.lab.test"];
                var v2 = host[@"root\virtualization\v2"];
                // Declares the result and job property types the rewritten entries use.
                v2["__types"]["Msvm_ComputerSystem.RequestStateChange"] = new JsonObject { ["ReturnValue"] = "UInt32" };
                v2["__types"]["Msvm_ConcreteJob"] = new JsonObject { ["JobState"] = "UInt16" };
                // The method answers with a reference to job J1, whose state the next line sets;
                // the test expects that state to end the task as Error.
                v2["__methods"]["Msvm_ComputerSystem.RequestStateChange"] = new JsonObject { ["ReturnValue"] = 4096, ["Job"] = "Msvm_ConcreteJob.InstanceID=\"J1\"" };
                v2["Msvm_ConcreteJob"] = new JsonArray(new JsonObject { ["InstanceID"] = "J1", ["JobState"] = 10 });
                // Copies the host's whole subtree under the name HV01, so both names resolve to
                // the same data.
                repository["HV01"] = host.DeepClone(); // the node's name, as the cluster gives it
                File.WriteAllText(file, repository.ToJsonString());
                // The variable now points to the rewritten temporary copy; the example file itself
                // is left unchanged.
                Environment.SetEnvironmentVariable("WMI_STANDIN_REPOSITORY", file);

                var task = ((IEntityManagerHyperV)service.EntityManager).VmPowerOff("2F1C6A52-8E0B-4B6C-9F0E-3A1D2C4B5E61");
                // The task must have reached Error after this wait.
                task.WaitForFinished(2);
                Assert.Equal(TaskState.Error, task.State);
            }
            finally
            {
                // Logs out before deleting the temporary file.
                service.Logout();
                File.Delete(file);
            }
        }

        [Fact]
        public void RefusedLoginIsAccessDenied_AndAHostIsNoCluster()
        {
            // A wrong password surfaces as an HResultException carrying E_ACCESSDENIED.
            var error = Assert.Throws<HResultException>(() => LoginToCluster("wrong"));
            Assert.Equal((int)ErrorCode.E_ACCESSDENIED, error.HResult);

            // The environment variables are still set by the failed call above, so this login
            // reads the same repositories.
            var service = new Service { HostType = HostTypes.HyperV_Cluster };
            // Logging in to a cluster service through a plain file server host is rejected with
            // ERROR_INVALID_OPERATION.
            error = Assert.Throws<HResultException>(() => service.Login("fs01.lab.test", @"LAB\monitor", "Standin-1"));
            Assert.Equal((int)ErrorCode.ERROR_INVALID_OPERATION, error.HResult);
        }
    }
}
