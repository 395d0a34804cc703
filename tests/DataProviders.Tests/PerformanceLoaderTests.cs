using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using MelneRio.DataLoader;
using MelneRio.DataLoader.Performance;
using MelneRio.DataProvider.Api;
using Xunit;

namespace DataProviders.Tests
{
    /// <summary>
    /// Tests in one collection run one after another, which matters because HostQuery sets a
    /// process-wide environment variable.
    /// </summary>
    [Collection("Hyper-V stand-ins")]
    public class PerformanceLoaderTests
    {
        private static PerfRetriever.PerfHostInfo HostQuery(string i_Host, params string[] i_Counters)
        {
            Environment.SetEnvironmentVariable("RPM_STANDIN_DATA", Path.Combine(AppContext.BaseDirectory, "data", "hyperv-rpm.json"));
            var info = new PerfRetriever.PerfHostInfo { HostName = i_Host, MoRef = new MoRef("HvHost", i_Host), Query = new PerfQuery() };
            PerfRetriever.AddQueryCounters(i_Counters.ToDictionary(c => c, c => false), info.Query);
            return info;
        }

        [Fact]
        public void RetrieverReadsHostCountersThroughTheRemoteMonitor()
        {
            var connections = new ConnectionHolder(new NetworkCredential(@"LAB\admin", "Standin-1"), null, SilentLogger.Instance, false, 0);
            var retriever = new PerfRetriever(connections) { CollectionType = ECollectionType.AUTO };
            var host = HostQuery("hv01.lab.test", "memory.availableBytes.average", "hypervisorLogicalProcessor.totalRunTime.average",
                "hypervisorLogicalProcessor.guestRunTime.average", "virtualStorageDevice.readBytesPerSec.average",
                "virtualSwitch.bytesPerSec.average");
            retriever.AddPerfQuery(host);
            // Every category and instance maps to the one host, so all series end up in a single
            // metric and metrics.Single() holds.
            retriever.AddMorefDelegate((category, instance, entities, server) => host.MoRef);

            var metrics = retriever.Load(30);

            // The key joins counter, instance and value. A series without an instance gets an
            // empty middle part, as in "memory.availableBytes.average||8589934592".
            var series = ((object[])metrics.Single().Series).Cast<PerfMetricIntSeries>()
                .ToDictionary(s => s.Counter + "|" + s.Instance + "|" + s.Values.Single(), s => s.Values.Single());
            Assert.Contains("memory.availableBytes.average||8589934592", series.Keys);
            Assert.Contains("hypervisorLogicalProcessor.totalRunTime.average|LP 0|40", series.Keys);
            Assert.Contains("hypervisorLogicalProcessor.guestRunTime.average|LP 0|25", series.Keys);
            // Negative values are dropped, the _Total instance has no instance of its own here, and Pages/sec was not asked for.
            Assert.DoesNotContain(series.Keys, k => k.Contains("LP 1") || k.StartsWith("memory.pagesPerSec"));
            // The two storage devices of the same name are told apart (#1) instead of failing the monitor.
            Assert.Equal(new long[] { 3000, 4000 }, series.Where(s => s.Key.StartsWith("virtualStorageDevice")).Select(s => s.Value).OrderBy(v => v));
            // A _Total instance that stands for the object takes its category's name as its id.
            Assert.Contains("virtualSwitch.bytesPerSec.average|_Total_HyperVVirtualSwitch|700", series.Keys);
            // There is one error entry per queried host, and dropping values still counts as
            // NoError.
            Assert.Equal((int)HostErrorKeeper.Status.NoError, retriever.ErrorInfo.Single().Status);
        }

        [Fact]
        public void UnreachableHostIsReportedAsError_WhileTheOthersLoad()
        {
            var connections = new ConnectionHolder(new NetworkCredential(@"LAB\admin", "Standin-1"), null, SilentLogger.Instance, false, 0);
            var retriever = new PerfRetriever(connections) { CollectionType = ECollectionType.AUTO };
            var good = HostQuery("hv01.lab.test", "memory.availableBytes.average");
            var lost = HostQuery("hv09.lab.test", "memory.availableBytes.average");
            retriever.AddPerfQuery(good);
            retriever.AddPerfQuery(lost);
            // The entity is built from the server name, so each host's values go to its own entity
            // and the unreachable host yields none.
            retriever.AddMorefDelegate((category, instance, entities, server) => new MoRef("HvHost", server));

            var metrics = retriever.Load(30);

            Assert.Equal("hv01.lab.test", metrics.Single().Entity.Value);
            // Keyed by host name, so two entries for one host would make ToDictionary throw.
            var errors = retriever.ErrorInfo.ToDictionary(e => e.MoRef.Value);
            Assert.Equal((int)HostErrorKeeper.Status.NoError, errors["hv01.lab.test"].Status);
            Assert.Equal((int)HostErrorKeeper.Status.Error, errors["hv09.lab.test"].Status);
            Assert.Contains("RPC server is unavailable", errors["hv09.lab.test"].Message);
        }
    }
}
