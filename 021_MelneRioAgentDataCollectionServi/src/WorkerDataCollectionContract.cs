/*
 * Singleton contract host for the agent's remote calls: it attaches an incoming RPC stream to a
 * request server, forwards REST requests through a shared proxy, returns Linux performance
 * snapshots and the host name, and backs up the SQLite databases. The request server and its
 * channel are created on the first SetStream call; later calls only swap the stream inside the
 * same StreamProvider, which the channel keeps using.
 */
using System.Data.Common;
using System.Net;
using System.Runtime.InteropServices;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Cyleno.DM.Requester.Interaction.Specific.Stream;
using Cyleno.DM.Requester.Server;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Agent.DataCollectionService.Interface.RestProxy;
using MelneRio.Agent.DataCollectionService.LinuxPerformance;
using MelneRio.Agent.Interface.Models;
using MelneRio.MsLoggerExtensions;
using Cyleno.SPP.Communication;
using Cyleno.SPP.Communication.TypeProvider;

namespace MelneRio.Agent.DataCollectionService;

[ContractHost(ActivationMode = TypeActivationMode.Singleton)]
public sealed class WorkerDataCollectionContract : IWorkerDataCollectionContract
{
    private readonly SharedRestProxy _sharedRestProxy;
    private StreamProvider? _streamProvider;
    private Server? _requesterServer;
    /// <summary>
    /// Resolved only on Linux; the two Retrieve methods assume they are called there.
    /// </summary>
    private readonly ILinuxPerformanceProvider? _linuxPerformanceProvider;
    private readonly ILogger<WorkerDataCollectionContract> _logger;
    private readonly IServiceProvider _serviceProvider;

    public WorkerDataCollectionContract(IServiceProvider serviceProvider, ILogger<WorkerDataCollectionContract> logger)
    {
        if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
        {
            _linuxPerformanceProvider = serviceProvider.GetRequiredService<ILinuxPerformanceProvider>();
        }
            
        _serviceProvider = serviceProvider;
        _logger = logger;
        _sharedRestProxy = new SharedRestProxy(logger);
    }

    public async Task SetStream(RpcUserStream stream)
    {
        using var operation = _logger.Operation();

        try
        {
            // Infinite timeouts let reads and writes on the stream wait without a time limit.
            stream.ReadTimeout = Timeout.Infinite;
            stream.WriteTimeout = Timeout.Infinite;

            // Reusing the provider keeps the channel created below bound to it; Reset sets its
            // state back to Unknown and raises Events.
            if (_streamProvider == null)
                _streamProvider = new StreamProvider(stream);
            else
                _streamProvider.Reset(stream);

            if (_requesterServer == null)
            {
                _requesterServer = new Server(new LoggerFactoryWrapper(_logger));
                _requesterServer.Provide(ChannelFactory.Server(_streamProvider, _logger));
            }
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            throw;
        }
    }

    public VbrRegistrationInfo GetVbrInfo()
    {
        return new VbrRegistrationInfo { Host = Dns.GetHostName() };
    }
    
    public async Task<RestProxyResponse> MakeRestRequestAsync(RestProxyRequest request, CancellationToken cancellation)
    {
        return await _sharedRestProxy.HttpSendAsync(request, cancellation);
    }

    public Task<PerformanceData> RetrieveLinuxPerformanceData(CancellationToken cancellation)
    {
        // Returns the snapshot stored by the last timer tick; nothing is measured per call.
        var data = _linuxPerformanceProvider!.GetPerformanceData();
        // The check skips JSON serialization when debug logging is off.
        if (_logger.IsEnabled(LogLevel.Debug))
            _logger.LogDebug("[Perf] {data}", data.ToJsonLineSafe());

        return Task.FromResult(data);
    }

    public Task<StaticPerformanceData> RetrieveLinuxStaticPerformanceData(CancellationToken cancellation)
    {
        return Task.FromResult(_linuxPerformanceProvider!.GetStaticPerformanceData());
    }

    public async Task<string[]> PerformDatabasesBackup(string targetPath)
    {
        List<string> backups = new();
        
        var collectorDbDataSourcePathProvider = _serviceProvider.GetRequiredService<ICollectorDbDataSourcePathProvider>();
        var notificationsDbDataSourcePathProvider = _serviceProvider.GetRequiredService<INotificationsDbDataSourcePathProvider>();
        var cacheDbDataSourcePathProvider = _serviceProvider.GetRequiredService<ICacheDbDataSourcePathProvider>();
        
        List<string> databaseFiles = new()
        {
            collectorDbDataSourcePathProvider.Resolve(),
            notificationsDbDataSourcePathProvider.Resolve(),
            cacheDbDataSourcePathProvider.Resolve()
        };

        // First copies every *.bckp file from the folders holding the three databases; Distinct
        // drops repeats when databases share a folder, and File.Copy throws if a file of that name
        // already exists in targetPath.
        foreach (var databaseFile in databaseFiles.SelectMany(x => 
                     Directory.EnumerateFiles(Path.GetDirectoryName(x) ?? throw new InvalidOperationException(), "*.bckp")).Distinct())
        {
            var destinationFile = Path.Combine(targetPath, Path.GetFileName(databaseFile));

            File.Copy(databaseFile, destinationFile);
            backups.Add(destinationFile);
        }
        
        foreach(var databaseFile in databaseFiles)
        {
            // Each database is then copied through the SQLite online backup API into a file of the
            // same name under targetPath.
            await using var source = new SqliteConnection(new SqliteConnectionStringBuilder
            {
                DataSource = databaseFile
            }.ToString());
            
            // Pooling is off for the destination so closing it releases the file instead of
            // keeping a pooled connection.
            await using var destination = new SqliteConnection(new SqliteConnectionStringBuilder
            {
                DataSource = Path.Combine(targetPath, Path.GetFileName(databaseFile)),

                Pooling = false
            }.ToString());

            // The result lists the .bckp copies first, then the three database copies in resolve
            // order.
            backups.Add(destination.DataSource);
            
            source.Open();
            destination.Open();
            
            source.BackupDatabase(destination);
            
            source.Close();
            destination.Close();
        }

        return backups.ToArray();
    }

    public void Dispose()
    {
        // The provider closes its current stream only if it was never handed out.
        _streamProvider?.Dispose();
        _streamProvider = null;
            
        _sharedRestProxy.Dispose();
    }
    
    /// <summary>
    /// Holds the current RPC stream for the request server's channel and raises Events on each
    /// state change. Once GetStreamAsync sets Provided, the consumer owns the stream and Dispose
    /// leaves it open; before that, Dispose closes it.
    /// </summary>
    private class StreamProvider : IStreamProvider
    {
        private StreamState _state;
        private RpcUserStream _stream;

        public StreamProvider(RpcUserStream stream)
        {
            _stream = stream;
        }

        public void Reset(RpcUserStream stream)
        {
            _stream = stream;
            State = StreamState.Unknown;
        }

        public Task<System.IO.Stream> GetStreamAsync(CancellationToken cancellation)
        {
            State = StreamState.Provided;
            return Task.FromResult<System.IO.Stream>(_stream);
        }

        public StreamState State
        {
            get => _state;
            private set
            {
                _state = value;
                Events?.Invoke(this, _state);
            }
        }

        public event EventHandler<StreamState>? Events;

        public void Dispose()
        {
            //DO NOT return connection to external provider
            if (State != StreamState.Provided)
                _stream.Dispose();
        }
    }

    /// <summary>
    /// Adapts one ILogger to the ILoggerFactory the request server expects: CreateLogger records
    /// the category and returns this same instance, and messages are forwarded as "[category]
    /// text". Being shared, the prefix is whichever category was requested last.
    /// </summary>
    private class LoggerFactoryWrapper : ILoggerFactory, ILogger
    {
        private readonly ILogger _logger;
        private string? _categoryName;
        
        public LoggerFactoryWrapper(ILogger logger) =>
            _logger = logger;

        void ILoggerFactory.AddProvider(ILoggerProvider provider) =>
            throw new NotSupportedException();

        ILogger ILoggerFactory.CreateLogger(string categoryName)
        {
            _categoryName = categoryName;
            return this;
        }

        IDisposable? ILogger.BeginScope<TState>(TState state) => 
            _logger.BeginScope(state);

        bool ILogger.IsEnabled(LogLevel logLevel) => 
            _logger.IsEnabled(logLevel);

        void ILogger.Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter) =>
            _logger.Log(logLevel, eventId, state, exception, (inState, inException) => $"[{_categoryName}] {formatter(inState, inException)}");

        /// <summary>
        /// Empty because the wrapped logger was passed in from outside.
        /// </summary>
        void IDisposable.Dispose()
        { }
    }
}
