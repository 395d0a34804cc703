/*
 * Exercises the collector's building blocks: a performance loop that reads counters through a
 * local connector and raises one record per counter and instance, the mapping from counter names
 * to categories, an outlet that hands provided values to waiting consumers, field-method and task
 * deployment hooks, and certificate rejection through a supplied security policy. The static
 * constructor points an environment variable at a repository file next to the test binaries before
 * any test in the class runs, so the loop reads known rows. Small private types subclass or proxy
 * production types to observe what those types pass them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector;
using MelneRio.Collector.Foundation.Connector;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Metrics.Performance;
using MelneRio.NetSec;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Collector.Tests;

/// <summary>
/// 050/052/053: the Windows performance loop (WinPerf) reads formatted counters over WMI through 050's connector and
/// 001's requester from the WMI stand-in (stubs/System.Management, repository data/wmi-perf-repository.json) and
/// reports one record per entity, counter and instance.
/// </summary>
public class CollectorFoundationTests
{
    /// <summary>
    /// Runs once for the type before its first test; DMRequesterTests sets the same variable
    /// itself, so the two classes do not depend on which runs first.
    /// </summary>
    static CollectorFoundationTests()
        => Environment.SetEnvironmentVariable("WMI_STANDIN_REPOSITORY", Path.Combine(AppContext.BaseDirectory, "data", "wmi-perf-repository.json"));

    /// <summary>
    /// Dictionary-backed deployment data; the indexer throws KeyNotFoundException for any name not
    /// supplied, so every key the loop reads must be present.
    /// </summary>
    private sealed class DeploymentData(Dictionary<string, object> values) : IDeploymentData
    {
        public object this[string name] => values[name];
        public string[] Keys() => values.Keys.ToArray();
    }

    [Fact]
    public async Task WindowsPerformanceLoopCollectsTheCountersOfTheHost()
    {
        // The moref entry is a type and a value separated by ';', which every record must carry as
        // mt and mv according to the check further down.
        var data = new DeploymentData(new()
        {
            ["perf:moref"] = new[] { "HvHost;HOST01" },
            ["perf:counters"] = new[] { "logicalDisk.readBytesPerSec.average", "process.processorTimePct.average" },
        });
        // Host "." with the current user addresses the local machine; await using disposes the
        // connector only after the loop has been stopped below.
        await using var connector = ConnectorFactory.CreateConnector(new HostItem { Name = "." }, new UserItem { IsCurrent = true }, null);
        var loop = new WinPerf(data, connector, NullLogger.Instance, CancellationToken.None);
        var records = new ConcurrentQueue<IRecord>();
        // Completion is signalled from the event rather than by polling, and TrySetResult
        // tolerates the event firing more than once.
        var completed = new TaskCompletionSource();
        // The queue is concurrent so that records raised off the test thread can be added safely.
        loop.RecordUpdated += (_, record) => records.Enqueue(record);
        loop.CollectingCompleted += _ => completed.TrySetResult();

        loop.Run();
        // WaitAsync bounds the wait, so a loop that never completes fails with a TimeoutException
        // instead of hanging the run.
        await completed.Task.WaitAsync(TimeSpan.FromSeconds(60));
        await loop.Stop();

        // ToDictionary throws on a repeated counter and instance pair, and Single throws unless a
        // record holds exactly one value, so both are checked here.
        var samples = records.ToDictionary(r => ((string)r.Field("c"), (string)r.Field("ins")), r => ((long[])r.Field("v")).Single());
        // Three disk instances plus one process instance give 4; the expected _Total value equals
        // the sum 1048576 + 524288 = 1572864.
        Assert.Equal(4, samples.Count);
        Assert.Equal(1048576, samples[("logicalDisk.readBytesPerSec.average", "C:")]);
        Assert.Equal(524288, samples[("logicalDisk.readBytesPerSec.average", "D:")]);
        // The _Total instance is reported without an instance name.
        Assert.Equal(1572864, samples[("logicalDisk.readBytesPerSec.average", "")]);
        // A process's share is per core and is divided by the processor count the loader reads: the 5 rows of the
        // processor class less _Total, 4 processors, so 350 % gives 87.
        Assert.Equal(87, samples[("process.processorTimePct.average", "sqlservr")]);
        // Every record, of either counter, must carry the two parts of the moref supplied above.
        Assert.All(records, r => Assert.Equal(("HvHost", "HOST01"), ((string)r.Field("mt"), (string)r.Field("mv"))));
        Assert.Equal(ECollectionState.Stopped, loop.State);
    }

    [Fact]
    public void CounterNamesNameTheirCategoryBeforeTheFirstDot()
    {
        // The part before the first dot selects the category, here memory giving PhysicalMemory.
        Assert.Equal(PerfCategoryInfo.PerfCategory.PhysicalMemory, PerfCategoryInfo.GetCategory("memory.availableBytes.average"));
        // Host and guest virtual processors share one category.
        Assert.Equal(PerfCategoryInfo.PerfCategory.HyperVHypervisorVirtualProcessor, PerfCategoryInfo.GetCategory("hypervisorHostVirtualProcessor.totalRunTime.average"));
        // A name with no dot has no prefix and is rejected; the next line shows the prefix is
        // matched case-sensitively, since a capitalised one throws too.
        Assert.Throws<ArgumentException>(() => PerfCategoryInfo.GetCategory("availableBytes"));
        Assert.Throws<ArgumentException>(() => PerfCategoryInfo.GetCategory("Memory.availableBytes.average"));
    }

    [Fact]
    public async Task AConsumerGetsAValueProvidedBeforeItAsked()
    {
        var outlet = new MelneRio.Collector.Foundation.Apus.Dust.Outlet<int>(TaskScheduler.Default);
        // The value is provided before anyone asks, so it must be held until the later Require
        // completes with it.
        outlet.Provide(5);
        Assert.Equal(5, await outlet.Require().WaitAsync(TimeSpan.FromSeconds(5)));
    }

    [Fact]
    public async Task AConsumerPassesOverACancelledOneAndWaitsWhenNoValueIsLeft()
    {
        var outlet = new MelneRio.Collector.Foundation.Apus.Dust.Outlet<int>(TaskScheduler.Default);
        outlet.Provide(1);
        // A request whose token is already cancelled must not take the held value, so the next
        // live request receives 1.
        _ = outlet.Require(new CancellationToken(true));
        var first = outlet.Require(CancellationToken.None);
        // StartNew returns the inner Require task, created on a pool thread after the only value
        // was taken; it must stay pending.
        var second = await Task.Factory.StartNew(() => outlet.Require()).WaitAsync(TimeSpan.FromSeconds(5));
        Assert.Equal(1, await first);
        Assert.False(second.IsCompleted);
    }

    /// <summary>
    /// Declares one input argument and records in Passed how many arguments the base class hands to
    /// Call.
    /// </summary>
    private sealed class Named() : FieldMethodItem("Named")
    {
        /// <summary>
        /// -1 shows that Call has not run yet.
        /// </summary>
        public int Passed = -1;
        protected override IMethodArgumentPrototype[] Declaration() => [new MethodArgumentItem { IsIn = true, Name = "Name" }];
        protected override Task<IFieldMethodResult?> Call(IFieldMethodArgument[] arguments, CancellationToken token)
        {
            Passed = arguments.Length;
            return Task.FromResult<IFieldMethodResult?>(null);
        }
    }

    [Fact]
    public void AMethodReadBeforeAnyArgumentWasSetGetsAndListsItsDeclaredArguments()
    {
        var method = new Named();
        // Reading Value makes the base call Call although no argument was set; Passed becomes 1,
        // so the declared argument is passed anyway.
        _ = method.Value;
        Assert.Equal(1, method.Passed);
        // Enumerating through IFieldMethod yields at least one item, coming from the declaration.
        Assert.True(((IFieldMethod)new Named()).GetEnumerator().MoveNext());
    }

    /// <summary>
    /// Captures whatever resource reaches OnDeploy; a Guid is not an ICollection, so the as-cast
    /// returns null.
    /// </summary>
    private sealed class Target : TaskItem
    {
        public object? Resource;
        protected override ICollection OnDeploy(object resource, IDeploymentData data) => (Resource = resource) as ICollection;
    }

    [Fact]
    public void ATaskIsDeployedWithTheResourceObjectItWasGiven()
    {
        var (task, resource) = (new Target(), Guid.NewGuid());
        // The call throws, yet by then OnDeploy has run and stored the Guid, which the next
        // assertion checks.
        Assert.Throws<NotSupportedException>(() => task.Deploy(resource, null));
        Assert.Equal(resource, task.Resource);
    }

    /// <summary>A security policy that trusts no thumbprint.</summary>
    public class UntrustingPolicy : DispatchProxy
    {
        /// <summary>
        /// Each bool-returning policy call answers false and every other call null, so no trust
        /// check can succeed.
        /// </summary>
        protected override object Invoke(MethodInfo method, object[] args) => method.ReturnType == typeof(bool) ? false : null;
    }

    [Fact]
    public async Task AnUntrustedCertificateIsRejectedByTheGivenSecurityPolicy()
    {
        await using var connector = ConnectorFactory.CreateConnector(new HostItem { Name = "vbr01" }, new UserItem { IsCurrent = true }, null,
            DispatchProxy.Create<INetSecPolicy, UntrustingPolicy>());
        using var key = ECDsa.Create();
        using var certificate = new CertificateRequest("CN=vbr01", key, HashAlgorithmName.SHA256).CreateSelfSigned(DateTimeOffset.Now, DateTimeOffset.Now.AddDays(1));
        // ValidateCertificate is non-public and is reached by reflection; the port is passed as
        // ushort to match its parameter type.
        var validate = connector.GetType().GetMethod("ValidateCertificate", BindingFlags.NonPublic | BindingFlags.Instance)!;
        // A freshly self-signed certificate whose subject matches the host name is still rejected,
        // because the policy answers false.
        Assert.Equal(false, validate.Invoke(connector, ["vbr01", (ushort)443, certificate]));
    }
}
