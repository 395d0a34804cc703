using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.SPP.Communication;
using MelneRio.Agent.Core;
using MelneRio.Agent.DataCollectionService;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages.NotificationStrategies;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto.Events;
using MelneRio.Agent.Interface.Network;
using MelneRio.Collector;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using MelneRio.Collector.Vcf.Proxy.Common.ObjectDtoExtensions;
using MelneRio.Collector.Vcf.Proxy.Services;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging.Abstractions;
using Xunit;

namespace Agent.Tests;

/// <summary>
/// The data collection service satellite (021) started in-process in worker mode as its Main does, joined to an
/// agent-side ChannelHost that stands for the agent host: it registers the satellite and serves the collector proxy's
/// (055) collector configuration and new-message contracts. The collector engine (048) has no resource, task or class
/// pool in the build, so the service's start ends there (exit code -1) after its databases, message queue and
/// contracts are up; collection tasks cannot be deployed yet (see the README). The service keeps process-wide state
/// (the collector's encryption provider), so one start serves both tests.
/// </summary>
public class DataCollectionServiceTests : IClassFixture<DataCollectionServiceTests.Satellite>
{
    private readonly Satellite _satellite;

    public DataCollectionServiceTests(Satellite satellite) => _satellite = satellite;

    [Fact]
    public async Task WorkerStartsOnMigratedSqliteDatabasesAndPublishesItsContractsToTheAgent()
    {
        // The start ends at the collector engine's missing resource pool, after everything else is initialized.
        Assert.Equal(-1, _satellite.ExitCode);
        Assert.Contains("20250319170135_Init", Query(_satellite.Database("collector.cache.sqlite3"), "SELECT MigrationId FROM __EFMigrationsHistory"));
        Assert.Contains("NotificationMessages", Query(_satellite.Database("collector.notifications.sqlite3"), "SELECT name FROM sqlite_master WHERE type = 'table'"));
        Assert.NotEmpty(Query(_satellite.Database("collector.sqlite3"), "SELECT MigrationId FROM __EFMigrationsHistory"));

        // The agent reaches the satellite's contracts over the satellite's own channel.
        Assert.NotNull(await _satellite.EndPoint.GetProxyFor<INotificationMessageContract>().GetAsync(1 << 20, null));
    }

    [Fact]
    public async Task RecordOfACollectionIsCachedAndPulledByTheAgentWhichAcceptsIt()
    {
        var task = new TaskItem { Name = "Inventory" };
        var collection = new Collection { Name = "Volumes" };
        var record = new BatchRecord
        {
            Batch = Guid.NewGuid(), Last = true,
            Key = new KeyItem { Class = Guid.NewGuid(), Fields = { new FieldItem { Name = "name", Value = "C:" } } },
            Fields = { new FieldItem { Name = "name", Value = "C:" }, new FieldItem { Name = "size", Value = 1024L } }
        };
        // What the task contract's subscription does with a collection's record: the pull model stores a message.
        _satellite.Services.GetRequiredService<INotificationEventInvoker>()
            .InvokeByTask(task.Id, strategy => strategy.OnCollectionRecordAdded(task, collection, record));

        Assert.Equal(new[] { ((int)NotificationMessageType.RecordCreated).ToString() },
            Query(_satellite.Database("collector.cache.sqlite3"), "SELECT MessageType FROM NotificationMessagesCache"));

        // Once saved, the agent host is told that this agent has new messages; it pulls and accepts them.
        await WaitUntil(() => _satellite.Notifications.HasNotification(_satellite.AgentId));
        var contract = _satellite.EndPoint.GetProxyFor<INotificationMessageContract>();
        var message = Assert.Single((await contract.GetAsync(1 << 20, null)).Messages);
        var data = Assert.IsType<RecordEventDto>(message.Data);
        Assert.Equal(("Volumes", "Inventory"), (data.CollectionName, data.TaskName));
        Assert.Equal(1024L, data.Record.Fields.Single(f => f.Name == "size").Value.GetValue());

        await contract.AcceptAsync(new[] { new IdentifiersIntervalDto { From = message.MessageOrdinalId, To = message.MessageOrdinalId } });
        Assert.False((await contract.GetAsync(1 << 20, null)).AnyMessageExists);
    }

    private static string[] Query(string database, string sql)
    {
        using var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = database }.ToString());
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        using var reader = command.ExecuteReader();
        var rows = new System.Collections.Generic.List<string>();
        while (reader.Read())
            rows.Add(Convert.ToString(reader.GetValue(0)));
        return rows.ToArray();
    }

    private static async Task WaitUntil(Func<bool> condition)
    {
        var until = DateTime.UtcNow + Satellite.Wait;
        while (!condition())
        {
            Assert.True(DateTime.UtcNow < until, "timed out");
            await Task.Delay(100);
        }
    }

    private sealed class Collection : CollectionItem
    {
        public override void Run() { }
        public override Task Stop() => Task.CompletedTask;
    }

    private sealed class BatchRecord : RecordItem, IBatchRecord
    {
        public Guid Batch { get; init; }
        public bool Last { get; init; }
    }

    public sealed class Satellite : IAsyncLifetime
    {
        public static readonly TimeSpan Wait = TimeSpan.FromSeconds(60);
        private readonly string _folder = Directory.CreateTempSubdirectory("dcs").FullName;
        private readonly int _port = FreePort();
        private ChannelHost _agentHost;
        private Microsoft.Extensions.Hosting.IHost _host;

        public Guid AgentId { get; } = Guid.NewGuid();
        public RecordMessageNotificationRepository Notifications { get; } = new(NullLogger<RecordMessageNotificationRepository>.Instance);
        public ChannelEndPoint EndPoint { get; private set; }
        public IServiceProvider Services => _host.Services;
        public int ExitCode { get; private set; }

        public string Database(string name) => Path.Combine(_folder, "storage", AgentId.ToString(), name);

        public async Task InitializeAsync()
        {
            var agent = new RemedyServiceTests.RegisteringAgent();
            _agentHost = new ChannelHost(_port, new HostConfiguration
            {
                PierName = OneAgentNetworkConstants.AgentHostPierId.Value, IPListeningStrategy = new IPv6LoopbackV4Strategy()
            })
            {
                MessageSerializer = ProtobufNetSerializerFactory.Create()
            };
            _agentHost.PublishSingleton(agent);
            _agentHost.PublishSingleton(new ServerCollectorContractService(NullLogger<ServerCollectorContractService>.Instance));
            _agentHost.PublishSingleton(new RecordMessageNotificationContractService(Notifications));
            await _agentHost.StartAsync(CancellationToken.None);
            var storage = Path.Combine(_folder, "storage");
            var logs = Path.Combine(_folder, "logs");
            var args = new[]
            {
                "--Config=" + Path.Combine(_folder, "satellite.yaml"), "--AgentId:Value=" + AgentId, "--AgentType=Worker",
                "--Connection:Enable=true", "--Connection:AgentPort=" + _port, "--Connection:ReconnectDelay=00:00:00.2",
                "--Folders:StorageFolder:Linux=" + storage, "--Folders:StorageFolder:Windows=" + storage,
                "--Logging:LogsFolder:Linux=" + logs, "--Logging:LogsFolder:Windows=" + logs
            };
            // The program's own service registrations, as its Main hands them to the satellite host.
            var registerServices = typeof(MelneRio.Agent.DataCollectionService.Program)
                .GetMethod("RegisterServices", BindingFlags.NonPublic | BindingFlags.Static)!
                .CreateDelegate<Action<HostBuilderContext, IServiceCollection>>();
            _host = new HostBuilder().ConfigureSatellite<DataCollectionServiceConfig>(DataCollectionPackage.SatelliteType, args,
                registerServices, (_, _) => { }).BuildSatelliteSafe();
            var run = Task.Run(_host.RunSatelliteSafe);
            var registration = await agent.Registrations.Reader.ReadAsync().AsTask().WaitAsync(Wait);
            if (registration.Info.SatelliteType != DataCollectionPackage.SatelliteType)
                throw new InvalidOperationException("Another satellite registered");
            EndPoint = registration.EndPoint;
            ExitCode = await run.WaitAsync(Wait);
        }

        public Task DisposeAsync()
        {
            _host?.Dispose();
            _agentHost?.Stop();
            SqliteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
            return Task.CompletedTask;
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
