using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation;
using Xunit;
using Apus = MelneRio.Collector.Foundation.Apus;
using Logs = MelneRio.Collector.Foundation.Apus.Local.Log.LogSettingsManager;

namespace Collector.Tests;

/// <summary>
/// 050: the foundation's query channel, inventory and async stream helper, as 048's WMI data source, the
/// management servers and 053's loaders use them.
/// </summary>
public class MelneRioCollectorFoundationTests
{
    static MelneRioCollectorFoundationTests()
        => Environment.SetEnvironmentVariable("WMI_STANDIN_REPOSITORY", Path.Combine(AppContext.BaseDirectory, "data", "wmi-perf-repository.json"));

    [Fact]
    public async Task QueryCancelledBeforeItsFirstBatchEndsInCancel()
    {
        var connection = new Apus.Local.Connection.Management._Connection(@"root\cimv2", new System.Management.ConnectionOptions());
        // The token is already cancelled, so the outcome is Cancel rather than an exception, and
        // no batch is read.
        var outcome = await connection.Query("select * from Win32_Service").Execute(TaskScheduler.Default, new CancellationToken(true));
        Assert.Equal(Apus.OutcomeKind.Cancel, outcome.Kind);
    }

    [Fact]
    public async Task InventoryGivesADeployedHostByIdAsAHost()
    {
        (Logs.BasePath, Logs.Level) = (Path.GetTempPath(), Microsoft.Extensions.Logging.LogLevel.Warning);
        (Logs.FileSizeLimitBytes, Logs.FilesCountLimit, Logs.ArchivesCountLimit) = (1 << 20, 1, 1);
        // The log settings above are set before the collector is built: one file of 1 << 20 =
        // 1,048,576 bytes and one archive, in the temp folder.
        var apus = new Apus.Local.Collector(TaskScheduler.Default);
        await apus.Start();
        var host = await apus.Catalog["Host"]["Name", "host01"].Deploy();
        // Same, because the inventory must hand back the deployed instance itself.
        Assert.Same(host, await apus.Inventory.Get<Apus.Instance.Host>(host.Id));
        await apus.Stop();
    }

    [Fact]
    public async Task CancellationTimeoutPassesTheSourceErrorOnAsItIs()
    {
        static async IAsyncEnumerable<int> Failing()
        {
            // The yield makes the source asynchronous, so the error arrives after an await.
            await Task.Yield();
            yield return 1;
            throw new InvalidOperationException("source failed");
        }

        var items = new List<int>();
        await Assert.ThrowsAsync<InvalidOperationException>(async () =>
        {
            // The 5-second timeout never expires, so the exception is the source's own and is not
            // wrapped.
            await foreach (var item in Failing().WithCancellationTimeout(TimeSpan.FromSeconds(5), CancellationToken.None))
                items.Add(item);
        });
        // The item yielded before the throw is still delivered.
        Assert.Equal(new[] { 1 }, items);
    }
}
