using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Authentication;
using Cyleno.Reporter.CachingService.Collector;
using Cyleno.Reporter.CachingService.Common.Exceptions;
using Cyleno.Reporter.CachingService.Common.Models;
using Cyleno.Reporter.CachingService.Common.Models.Abstract;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Maintenance;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Maintenance;
using Cyleno.Reporter.CachingService.Repository;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;
using Cyleno.Reporter.CachingService.Repository.DatabaseMigration;
using Cyleno.Reporter.CachingService.Repository.Repositories;
using Cyleno.Reporter.CachingService.Repository.Utils;
using Cyleno.Reporter.CachingService.ReporterClient;
using Cyleno.Reporter.CachingService.Service;
using Cyleno.Reporter.CachingService.Service.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.WebApi;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Microsoft.AspNetCore.Hosting;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using ReporterApiStandIn;
using Xunit;

// The service host of these tests and RepositoryTests' fixture both rebuild the cachingtest database.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CachingService.Tests;

[CollectionDefinition(Name)]
public sealed class CachingServiceHostCollection : ICollectionFixture<CachingServiceHost>
{
    public const string Name = "Caching service host";
}

/// <summary>
/// The caching service's program (082) built behind the licence check: the registrations of Program.Main, with
/// the ones AddCachingServiceDbContext makes after its licence check and the connection string stored plain
/// (DPAPI is Windows-only). Its settings are the program's appsettings.json and an appsettings.overrides.json
/// written beside it (database, a free port on 127.0.0.1, the Reporter stand-in as registered reporter).
/// </summary>
public sealed class CachingServiceHost : IAsyncLifetime
{
    public const string CrAppId = "caching-service-app";
    public static readonly Guid ReporterUid = Guid.NewGuid();

    private static readonly string OverridesFile = Path.Combine(AppContext.BaseDirectory, "appsettings.overrides.json");
    private readonly JwkResult _reporterKeys = JwkIssuer.IssueKey();

    public ReporterStandIn StandIn { get; private set; } = null!;
    public IHost Host { get; private set; } = null!;
    public int Port { get; private set; }
    public Uri BaseAddress => new($"https://127.0.0.1:{Port}/");

    public static int FreePort()
    {
        using var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        return ((IPEndPoint)probe.LocalEndpoint).Port;
    }

    public async Task InitializeAsync()
    {
        await RepositoryDatabase.Sql("DROP SCHEMA IF EXISTS reporting_cache CASCADE; DROP SCHEMA IF EXISTS tmp CASCADE; DROP FUNCTION IF EXISTS public.drop_all_tmp_tables()");
        StandIn = await ReporterStandIn.StartAsync(FreePort(), Path.Combine(AppContext.BaseDirectory, "reporter-data.json"));
        Port = FreePort();

        var cachingServiceKeys = JwkIssuer.IssueKey();
        File.WriteAllText(OverridesFile, JsonConvert.SerializeObject(new
        {
            Database = new { RepositoryDatabase.ConnectionString },
            WebApiHost = new { ListenAddress = "127.0.0.1", HttpsPort = Port },
            Authorization = new
            {
                RegisteredReporters = new[]
                {
                    new RegisteredReporterConfiguration
                    {
                        ReporterUid = ReporterUid, CrAppId = CrAppId, Url = StandIn.Address,
                        PublicKey = JwkSerializer.ToBase64(_reporterKeys.PublicKey),
                        PrivateKey = cachingServiceKeys.PrivateKey.ToJson()
                    }
                }
            },
            Collector = new { WorkflowInterval = "00:00:02", ReporterTaskPollingRate = "00:00:01", ParallelStreams = 2 }
        }));

        Host = Build();
        await Host.StartAsync();

        var maintenance = Host.Services.GetRequiredService<IMaintenanceManager>();
        using var client = CreateClient();
        for (var i = 0; i < 120; i++)
        {
            if (maintenance.GetMaintenanceState() == MaintenanceState.Completed && await Serves(client))
            {
                return;
            }
            await Task.Delay(500);
        }
        throw new TimeoutException($"The service did not come up: {maintenance.GetMaintenanceState()}");
    }

    private static async Task<bool> Serves(HttpClient client)
    {
        try
        {
            return (await client.GetAsync("api/v1/about")).StatusCode == HttpStatusCode.Unauthorized;
        }
        catch (HttpRequestException)
        {
            return false;
        }
    }

    private static IHost Build()
    {
        // As Program.GetConfiguration and Program.Main do.
        var configuration = new ConfigurationBuilder()
            .SetBasePath(AppContext.BaseDirectory)
            .AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json"), optional: false, reloadOnChange: true)
            .AddJsonFile(OverridesFile, optional: true, reloadOnChange: true)
            .AddEnvironmentVariables()
            .Build();
        var builder = Microsoft.Extensions.Hosting.Host.CreateApplicationBuilder();
        builder.InitializeLogging(configuration, out _);
        builder.InitializeWebApi(configuration);
        builder.Services.Configure<Settings>(configuration);
        builder.Services.AddMemoryCache();
        builder.Services.AddSingleton<IExceptionTransformer, DbExceptionTransformer>();
        builder.Services.AddSingleton<IApiHashProvider, ApiHashProvider>();
        builder.Services.AddSingleton(_ => new ApplicationConfigurationUpdater(OverridesFile));
        builder.Services.AddSingleton<IObservable<IApplicationWorkflowEvent>, ApplicationWorkflowServiceEventProvider>();
        builder.Services.AddSingleton<IMaintenanceManager, MaintenanceManager>();
        builder.Services.AddTransient<DatabaseHelper>();
        builder.Services.AddSingleton<ApplicationWorkflowService>();
        builder.Services.AddHostedService(sp => sp.GetRequiredService<ApplicationWorkflowService>());
        builder.Services.AddScoped<ReporterConnectionService>();
        builder.Services.AddScoped<DatabaseConnectionService>();
        AddCachingServiceDbContextPastTheLicenceCheck(builder.Services, configuration);
        builder.Services.AddSingleton<IEncryptionProvider, RepositoryDatabase.PlainText>();
        builder.Services.AddAuthenticationManagement(configuration);
        builder.Services.AddReporterClient(configuration);
        builder.Services.AddCollector(configuration);
        builder.Services.AddResourceManagement(configuration);
        builder.Services.AddTransient<IReporterRegistrationInfoRepository, ReporterRegistrationInfoRepository>();
        return builder.Build();
    }

    /// <summary>What AddCachingServiceDbContext registers after InitializeZEfCoreComponentLicense.</summary>
    private static void AddCachingServiceDbContextPastTheLicenceCheck(IServiceCollection services, IConfiguration configuration)
    {
        services.Configure<DatabaseConfiguration>(configuration.GetSection("Database"));
        services.AddDbContext<CachingServiceDbContext>((sp, options) => options
                .UseNpgsql(sp.GetRequiredService<DbConnectionStringProvider>().GetConnectionStringOrThrow())
                .ReplaceService<IHistoryRepository, MigrationHistoryRepository>(),
            contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);
        services.AddDbContext<ReporterDynamicDbContext>((sp, options) => options
                .UseNpgsql(sp.GetRequiredService<DbConnectionStringProvider>().GetConnectionStringOrThrow())
                .ReplaceService<IHistoryRepository, MigrationHistoryRepository>(),
            contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);
        services.AddTransient<DbConnectionStringProvider>();
        services.AddSingleton<DataSetMapper>();
        services.AddTransient<IRepositoryFactory, RepositoryFactory>();
        services.AddTransient<IDatabaseUpdater, DatabaseUpdater>();
    }

    /// <summary>An HTTPS client that trusts the certificate the service's own certificate provider serves.</summary>
    public HttpClient CreateClient()
    {
        var thumbprint = Host.Services.GetRequiredService<IWebApiCertificateProvider>().GetHttpsCertificate().Thumbprint;
        return new HttpClient(new HttpClientHandler
        {
            ServerCertificateCustomValidationCallback = (_, certificate, _, _) => certificate?.Thumbprint == thumbprint
        }) { BaseAddress = BaseAddress, Timeout = TimeSpan.FromSeconds(60) };
    }

    /// <summary>A JWT of the registered Reporter, signed with its private key (what the Reporter hands its clients).</summary>
    public string ReporterJwt() => _reporterKeys.PrivateKey.IssueReporterAuthorizationJwt(CrAppId);

    /// <summary>A client signed in at /api/oauth2/token with the Reporter's JWT.</summary>
    public async Task<HttpClient> SignedInClient()
    {
        var client = CreateClient();
        var response = await client.PostAsync("api/oauth2/token", new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["grant_type"] = "authorization_code", ["code"] = ReporterJwt()
        }));
        response.EnsureSuccessStatusCode();
        var token = (await response.Content.ReadFromJsonAsync<JsonObject>())!;
        client.DefaultRequestHeaders.Authorization = new("Bearer", token["access_token"]!.GetValue<string>());
        return client;
    }

    public async Task DisposeAsync()
    {
        await Host.StopAsync();
        Host.Dispose();
        await StandIn.DisposeAsync();
        File.Delete(OverridesFile);
    }
}

[Collection(CachingServiceHostCollection.Name)]
public class ServiceStartTests
{
    private readonly CachingServiceHost _service;

    public ServiceStartTests(CachingServiceHost service) => _service = service;

    private sealed class HostOnPort(int port) : IWebApiHostCreator
    {
        public IHost CreateWebHost() => Host.CreateDefaultBuilder().ConfigureWebHostDefaults(w => w.UseUrls($"http://127.0.0.1:{port}").Configure(_ => { })).Build();
    }

    [Fact]
    public void WebService_WhoseWebHostCannotStart_StopsTheApplication()
    {
        var lifetime = new Microsoft.Extensions.Hosting.Internal.ApplicationLifetime(null!);
        // The running service's port is taken.
        new CWebServiceImpl(lifetime, new HostOnPort(_service.Port), new CWebServiceConfiguration("Second", _service.Port)).StartAsync(default);
        lifetime.NotifyStarted();
        Assert.True(lifetime.ApplicationStopping.IsCancellationRequested);
    }

    [Fact]
    public async Task ProgramMain_StopsAtTheLicenceCheck()
    {
        var start = new ProcessStartInfo("dotnet", $"exec \"{Path.Combine(AppContext.BaseDirectory, "Cyleno.Reporter.CachingService.Service.dll")}\"")
        {
            WorkingDirectory = AppContext.BaseDirectory,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };
        using var process = Process.Start(start)!;
        var output = process.StandardOutput.ReadToEndAsync();
        await process.WaitForExitAsync().WaitAsync(TimeSpan.FromMinutes(1));

        Assert.NotEqual(0, process.ExitCode);
        Assert.Contains("The license added for 'LICENSE_OWNER_PLACEHOLDER' is invalid for provider(s) Npgsql.", await output);
        Assert.Contains("AddCachingServiceDbContext", await output);
    }

    [Fact]
    public async Task HostBehindTheLicenceCheck_MigratesTheDatabase_AndServesOn127001()
    {
        Assert.Equal(new[] { "20250805114219_Initial" }, await RepositoryDatabase.Sql("SELECT \"MigrationId\" FROM reporting_cache.\"__EFMigrationsHistory\""));
        Assert.Equal(MaintenanceState.Completed, _service.Host.Services.GetRequiredService<IMaintenanceManager>().GetMaintenanceState());

        using var client = await _service.SignedInClient();
        var about = (await client.GetFromJsonAsync<JsonObject>("api/v1/about"))!;
        Assert.NotEqual(Guid.Empty, about["id"]!.GetValue<Guid>());
        Assert.Equal("127.0.0.1", client.BaseAddress!.Host);
    }
}
