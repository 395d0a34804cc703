using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.SPP.Communication;
using MelneRio.Agent.AgentUpdaterService.Config;
using MelneRio.Agent.AgentUpdaterService.Database;
using MelneRio.Agent.AgentUpdaterService.Database.Repositories;
using MelneRio.Agent.AgentUpdaterService.SessionLog;
using MelneRio.Agent.Core;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;
using MelneRio.Agent.Interface.Models.Deployment;
using MelneRio.Agent.Interface.Network;
using MelneRio.Agent.Security;
using MelneRio.Agent.Security.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The agent updater's parts (016, 017): its SQLite database made by its updater with the real key store, the
/// deployment session log recorded there, and the session log sender uploading it to a host over the channel layer.
/// </summary>
public class UpdaterServiceTests : IDisposable
{
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
    private readonly string _folder = Directory.CreateTempSubdirectory("updater").FullName;
    private readonly int _port;
    private readonly ChannelHost _host;
    private readonly ChannelConnector _connector;
    private readonly DeploymentServer _server = new();

    public UpdaterServiceTests()
    {
        // Port 0 lets the OS pick a free port, released again for the host to bind.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        _port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        _host = new ChannelHost(_port, new HostConfiguration { PierName = "host", IPListeningStrategy = new IPv6LoopbackV4Strategy() });
        _host.PublishSingleton(_server);
        // Blocking waits because a constructor cannot await. The host must be listening before the
        // connector starts.
        _host.StartAsync(CancellationToken.None).GetAwaiter().GetResult();
        _connector = new ChannelConnector("127.0.0.1", _port, new ConnectorConfig { PierName = "updater" });
        _connector.StartAsync(CancellationToken.None).GetAwaiter().GetResult();
    }

    public void Dispose()
    {
        // Connector first, so it is not left talking to a stopped host.
        _connector.Stop();
        _host.Stop();
        Directory.Delete(_folder, true);
    }

    [Fact]
    public async Task SessionLogIsRecordedInTheSqliteDatabase_KeptQueuedWhileTheHostRefuses_AndSentAfterARestart()
    {
        using var provider = Services();
        var loggerFactory = provider.GetRequiredService<ILoggerFactory>();
        var dbConfigProvider = provider.GetRequiredService<IDbConfigProvider>();
        // The database must be created before any repository below touches it.
        await AgentUpdaterDatabaseUpdater.UpdateDatabaseAsync(dbConfigProvider.GetConfig(),
            provider.GetRequiredService<IEncryptionKeyProvider>(), loggerFactory, CancellationToken.None);
        Assert.Equal(Path.Combine(_folder, "AgentUpdaterService.db"), dbConfigProvider.GetPathToDatabaseFile());
        Assert.True(File.Exists(dbConfigProvider.GetPathToDatabaseFile()));

        // One deployment session's ten log lines, recorded in the updater's database.
        var sessionId = Guid.NewGuid();
        // Ten lines of one session, each with its own id, so the sets compared below have ten
        // members.
        var logs = Enumerable.Range(1, 10).Select(i => new DeploymentSessionLogDto
            { Id = Guid.NewGuid(), SessionId = sessionId, LogDateTime = DateTime.UtcNow, Details = $"step {i}" }).ToList();
        provider.GetRequiredService<IDeploymentSessionLogRepository>().Add(logs);
        var queue = provider.GetRequiredService<IDeploymentSessionLogQueueRepository>();

        // The host refuses the upload: the batch stays in the durable queue.
        _server.Refuse = true;
        // ActivatorUtilities builds the sender from the provider without the sender being
        // registered.
        var sender = ActivatorUtilities.CreateInstance<DeploymentSessionLogSender>(provider);
        await sender.StartAsync(CancellationToken.None);
        logs.ForEach(sender.Enqueue);
        // Waits until the host has refused at least once, so the stop below happens after a failed
        // upload.
        Assert.True(_server.Attempted.Wait(Wait));
        await sender.StopAsync(CancellationToken.None);
        sender.Dispose();
        // After the stop all ten ids are still queued. Sorting both sides compares them as sets.
        Assert.Equal(logs.Select(l => l.Id).Order(), queue.List().Select(i => i.Id).Order());

        // A new sender (the service restarted) restores the queue from the database and sends it.
        _server.Refuse = false;
        var restarted = ActivatorUtilities.CreateInstance<DeploymentSessionLogSender>(provider);
        await restarted.StartAsync(CancellationToken.None);
        Assert.True(_server.Received.Wait(Wait));
        Assert.Equal(logs.Select(l => (l.Id, l.SessionId, l.Details)).OrderBy(l => l.Id),
            _server.Uploaded.Select(l => (l.Id, l.SessionId, l.Details)).OrderBy(l => l.Id));
        // Polled, because the queue may empty only after the host call has returned.
        Assert.True(SpinWait.SpinUntil(() => queue.List().Count == 0, Wait));
        await restarted.StopAsync(CancellationToken.None);
        restarted.Dispose();
    }

    private ServiceProvider Services()
    {
        // AddLogging supplies the ILoggerFactory the database updater needs. The folder provider
        // places the database file in the temporary folder.
        var services = new ServiceCollection()
            .AddLogging()
            .AddSingleton<IStorageFoldersProvider>(new Folders(new CrossPlatformPath(_folder, _folder)))
            .AddSingleton<IDatabaseSourceResolver, SatelliteDatabaseSourceResolver>()
            .AddSingleton<IOptions<AgentUpdaterServiceConfig>>(Options.Create(new AgentUpdaterServiceConfig()))
            .AddSingleton<IDbConfigProvider, DbConfigProvider>()
            .AddSingleton<IRemoteContractProvider>(new ConnectorContracts(_connector))
            .RegisterDatabaseServices()
            .RegisterSecurityServicesForSatellite();
        return services.BuildServiceProvider();
    }

    private sealed record Folders(CrossPlatformPath? StorageFolder) : IStorageFoldersProvider;

    private sealed class ConnectorContracts(ChannelConnector connector) : IRemoteContractProvider
    {
        public TContract GetRemoteContract<TContract>() where TContract : class => connector.GetProxy<TContract>();
    }

    /// <summary>The host's side of the deployment contract, as far as the session log sender calls it.</summary>
    private sealed class DeploymentServer : IDeploymentServerContract
    {
        /// <summary>
        /// Set by the test thread and read on the thread serving the call, so volatile.
        /// </summary>
        public volatile bool Refuse;
        public readonly ManualResetEventSlim Attempted = new();
        public readonly ManualResetEventSlim Received = new();
        public readonly ConcurrentBag<DeploymentSessionLogDto> Uploaded = new();

        public void UploadDeploymentSessionLogs(List<DeploymentSessionLogDto> logs)
        {
            // Set before the refusal check, so a refused attempt also wakes the test.
            Attempted.Set();
            // Throwing makes the upload fail for the sender, which keeps the batch in its queue.
            if (Refuse)
                throw new InvalidOperationException("The host is not ready");
            // ConcurrentBag, because uploads may arrive on different threads.
            logs.ForEach(Uploaded.Add);
            Received.Set();
        }

        /// <summary>
        /// The session log sender calls none of these.
        /// </summary>
        public Stream DownloadFile(string filePath) => throw new NotSupportedException();
        public Stream DownloadAgentMsi() => throw new NotSupportedException();
        public void UpdateTaskStatus(Guid taskId, EAgentTaskStatus status, string error = null, bool rebootRequired = false) => throw new NotSupportedException();
        public void SetRebootRequired(Guid taskId, bool rebootRequired) => throw new NotSupportedException();
        public AgentTaskDto FindTaskByActivityId(Guid activityId) => throw new NotSupportedException();
        public List<DeploymentSessionDto> GetTaskSessions(Guid taskId) => throw new NotSupportedException();
    }
}
