using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Client;
using Cyleno.Reporter.CachingService.Collector.Tasks.EventLog.NullObjects;
using Cyleno.Reporter.CachingService.Collector.Tasks.Flow;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.DataSetPreparation;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;
using Cyleno.Reporter.CachingService.ReporterClient;
using Cyleno.Reporter.CachingService.Repository.Repositories;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace CachingService.Tests;

/// <summary>
/// 074's client, 075's task manager, 080's Reporter client and 081's collector settings on plain input.
/// </summary>
public class ClientCollectorRepositoryFaultTests : IClassFixture<RepositoryDatabase>
{
    // Answers the requests in turn with the given status and JSON body on a free port of 127.0.0.1.
    private static string Serve(params (int Status, string Body)[] replies)
    {
        int port;
        using (var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0))
        {
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
        }
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        _ = Task.Run(async () =>
        {
            foreach (var (status, body) in replies)
            {
                var context = await listener.GetContextAsync();
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(System.Text.Encoding.UTF8.GetBytes(body));
                context.Response.Close();
            }
            listener.Close();
        });
        return $"http://127.0.0.1:{port}/";
    }

    [Fact]
    public async Task CachingServiceClient_RetriesARequestTheServiceAnswered503()
    {
        var id = Guid.NewGuid();
        string url = Serve((503, "{\"message\":\"Service is restarting\"}"), (200, "{\"dateTime\":\"2025-01-01T00:00:00Z\",\"id\":\"" + id + "\"}"));
        var client = new ChamberOfReportsClient(new System.Net.Http.HttpClient { BaseAddress = new Uri(url) }, null!, "hash");

        Assert.Equal(id, (await client.AboutAsync(CancellationToken.None)).Id);
    }

    [Fact]
    public async Task ReporterClient_ReadsAFailedTaskWithoutData_AsFailedWithItsMessage()
    {
        string url = Serve((200, "{\"id\":\"" + Guid.NewGuid() + "\",\"state\":\"Completed\",\"result\":{\"success\":false,\"error\":{\"message\":\"Template not found\"}}}"));
        var client = ReporterClientFactory.CreateReporterClient(new ReporterConnectionInfo(url, "", null!), null!, "hash");

        var status = await client.StartReportDataCollectingTaskAsync(
            new DataSetRequest(Guid.NewGuid(), Guid.Empty, Guid.NewGuid(), "Jobs", []), Guid.NewGuid(), CancellationToken.None);

        Assert.Equal((false, "Template not found"), (status.Result!.Success, status.Result.Error));
    }

    [Fact]
    public async Task CollectorSettings_ListOnlyTheAskingReportersInfrastructure()
    {
        Guid mine = Guid.NewGuid(), other = Guid.NewGuid();
        foreach (var (reporter, type) in new[] { (other, EInfrastructureType.VITree), (mine, EInfrastructureType.BVTree) })
        {
            await using var context = RepositoryDatabase.Context();
            await new CollectorSettingsRepository(reporter, new DataSetMapper(), context)
                .SaveInfrastructureCollectorSettings(new InfrastructureCollectorSettings { InfrastructureType = type }, CancellationToken.None);
        }

        await using (var context = RepositoryDatabase.Context())
        {
            var found = await new CollectorSettingsRepository(mine, new DataSetMapper(), context).GetInfrastructureCollectorInfo(CancellationToken.None);
            Assert.Equal(new[] { EInfrastructureType.BVTree }, found.Select(x => x.InfrastructureType));
        }
    }

    // One request whose execution context cannot be made the first time (e.g. no reporter yet).
    private sealed class Flow : ITaskDefinitionFactory, ITaskFactory, ITaskExecutionContextFactory, ITaskExecutorFactory,
        IEventLogManager, ITaskQueue, ITaskDefinition, ITaskLog, ITaskRequest
    {
        public int ContextFailures = 1, Enqueued;
        public Guid UniqId { get; } = Guid.NewGuid();
        public Guid TaskId { get; } = Guid.NewGuid();
        public TaskType TaskType => TaskType.InfrastructureCollection;
        public TaskType Type => TaskType;
        public string Name => "Infrastructure collection task";
        public string Description => "";
        public DateTime CreationTime => DateTime.UtcNow;
        public DateTime? StartTime => null;
        public DateTime? EndTime => null;
        public ExecutionStatus Status => ExecutionStatus.Pending;
        public ExecutionResult Result => ExecutionResult.None;
        public event AsyncEventHandler<FinishEventArgs>? Finished;
        public ITaskDefinition CreateTaskDefinition(ITaskRequest taskRequest) => this;
        public ITask CreateTask(ITaskDefinition taskDefinition) => null!;
        public ITaskExecutor CreateTaskExecutor(ITaskDefinition taskDefinition) => null!;
        public Task<ITaskLog> CreateTaskLogAsync(ITaskDefinition taskDefinition, CancellationToken cancellationToken) => Task.FromResult<ITaskLog>(this);
        public Task<ITaskExecutionContext> CreateExecutionContextAsync(ITaskDefinition taskDefinition) =>
            ContextFailures-- > 0 ? throw new InvalidOperationException("No reporter is registered") : Task.FromResult<ITaskExecutionContext>(null!);
        public Task EnqueueAsync((ITask, ITaskExecutionContext, ITaskExecutor, ITaskLog) item, CancellationToken cancellationToken) => Task.FromResult(++Enqueued);
        public Task<(ITask, ITaskExecutionContext, ITaskExecutor, ITaskLog)> DequeueAsync(CancellationToken cancellationToken) => throw new NotSupportedException();
        public Task<ITaskSessionLog> StartTaskSessionAsync(CancellationToken cancellationToken) => throw new NotSupportedException();
        public void Dispose() => Finished = null;
    }

    [Fact]
    public async Task TaskManager_TakesARequestAgain_AfterItsFirstTryFailed()
    {
        var flow = new Flow();
        var manager = new TaskManager(flow, flow, flow, flow, flow, flow, flow);

        await Assert.ThrowsAsync<InvalidOperationException>(() => manager.TryAddTaskAsync(flow, CancellationToken.None));
        Assert.True(await manager.TryAddTaskAsync(flow, CancellationToken.None));
        Assert.False(await manager.TryAddTaskAsync(flow, CancellationToken.None));
        Assert.Equal(1, flow.Enqueued);
    }

    // Like the event-log repository, refuses a write once the job's token is cancelled.
    private sealed class CancellableJobLog : NullJobSessionLog, IJobSessionLog
    {
        Task IJobSessionLog.LogInfoAsync(string message, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return Task.CompletedTask;
        }
    }

    [Fact]
    public async Task WaitResourceInUseJob_GivesTheSemaphoreBack_WhenCancelledWhileWaitingForIt()
    {
        using var collectEnded = new SemaphoreSlim(0, 1);
        using var cancel = new CancellationTokenSource();
        var job = new WaitResourceInUseJob(Guid.NewGuid(), collectEnded, null!, new TempTableStateLogger(cancel.Token), NullLogger.Instance);

        var waiting = job.ExecuteAsync(new CancellableJobLog(), cancel.Token);
        cancel.Cancel();
        collectEnded.Release();

        await Assert.ThrowsAnyAsync<OperationCanceledException>(() => waiting);
        Assert.Equal(1, collectEnded.CurrentCount);
    }
}
