/*
 * Connects VwConnector to a local server loaded from data/vcenter.json and checks the inventory,
 * one host counter and a refused login. Each test starts its own server and trusts its certificate
 * hash in a new NetSecPolicy, which it passes to ConnectEvteto.
 */
using System;
using System.IO;
using System.Linq;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using MelneRio.DataProvider.caldeRex;
using MelneRio.Enums;
using MelneRio.Net;
using MelneRio.NetSec;
using VCenterStandIn;
using Xunit;

namespace DataProviders.Tests
{
    public class VSphereProviderTests
    {
        /// <summary>
        /// Resolved against the test binaries' folder on each use.
        /// </summary>
        private static string DataFile => Path.Combine(AppContext.BaseDirectory, "data", "vcenter.json");

        [Fact]
        public void CollectsInventoryAndPerformanceFromTheStandIn()
        {
            using var server = StandInServer.Start(DataFile);
            var policy = new NetSecPolicy();
            policy.AddTrustedSslThumbprint("127.0.0.1", server.Port, server.Certificate.GetCertHash());

            IService service = new VwConnector().ConnectEvteto($"127.0.0.1:{server.Port}", "administrator@vsphere.local", "Stand-in-1",
                600, false, IntPtr.Zero, false, policy);
            // The service is logged out even when an assertion fails.
            try
            {
                IMoRef[] entities = service.EntityManager.LoadEntities(IntPtr.Zero);
                IHostSystem host = entities.OfType<IHostSystem>().Single(h => h.Name == "esx01.lab.test");
                // The tuple compares core count and power state in a single assertion.
                Assert.Equal((16, HsPowerStates.HS_POWER_ON), (host.CpuCoresCount, host.PowerState));
                Assert.Equal(new[] { "build-01", "db-01", "web-01" }, entities.OfType<IVirtualMachine>().Select(v => v.Name).OrderBy(n => n));
                IVirtualMachine build = entities.OfType<IVirtualMachine>().Single(v => v.Name == "build-01");
                // HostSystem.Value is the host's reference id, host-11.
                Assert.Equal((VmPowerState.Off, 4, "host-11"), (build.PowerState, build.CpuCount, build.HostSystem.Value));

                var perf = (IVwPerfManager)service.PerfManager;
                perf.InitLoader(30, 2, false, 1, 1);
                // The window runs from five minutes before now to one minute after it.
                var query = new PerfQuerySpecByTime { Entity = host, StartTimeUtc = DateTime.UtcNow.AddMinutes(-5), EndTimeUtc = DateTime.UtcNow.AddMinutes(1) };
                var counters = new IPerfCounterQuerySpec[] { new PerfCounterQuerySpec { CounterId = "cpu.usage.average", MorefType = "HostSystem", TotalOnly = true } };
                // Exactly one metric, for the host, must come back from the first batch.
                PerfEntityMetric metric = Assert.Single(perf.CreateRealtimeEnumByTime(new IPerfQuerySpecByTime[] { query }, counters, 20, null).LoadNext());
                // With TotalOnly set, one series is expected, and it must hold these six samples
                // in order.
                Assert.Equal(new long[] { 1250, 1310, 1420, 1380, 1500, 1460 }, Assert.Single((PerfMetricIntSeries[])metric.Series).Values);
            }
            finally
            {
                service.Logout();
            }
        }

        [Fact]
        public void RefusedLoginIsReportedAsAccessDenied()
        {
            using var server = StandInServer.Start(DataFile);
            var policy = new NetSecPolicy();
            policy.AddTrustedSslThumbprint("127.0.0.1", server.Port, server.Certificate.GetCertHash());

            // A wrong password fails the connect itself, with E_ACCESSDENIED as the HResult.
            var error = Assert.Throws<HResultException>(() => new VwConnector().ConnectEvteto($"127.0.0.1:{server.Port}",
                "administrator@vsphere.local", "wrong", 600, false, IntPtr.Zero, false, policy));
            Assert.Equal((int)ErrorCode.E_ACCESSDENIED, error.HResult);
        }
    }
}
