/*
 * Registers two PostgreSQL-backed EF Core contexts with the repository services, plus the
 * resource-management services, and provides the entry points that run those services. Each
 * Execute method builds its worker by hand, stores it in the singleton CustomScopeInstanceHolder,
 * and then runs it. The transient ExternallyOwned registrations read back whatever instance the
 * holder has for that type. Consumers that resolve those wrappers therefore get the same objects
 * the running workers use, so each Execute method must store its instances before they are needed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure;
using Cyleno.Reporter.CachingService.Repository.Entity.EventLog;
using Cyleno.Reporter.CachingService.Common.Models;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Cyleno.Reporter.Settings;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.LogAdapter;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;
using Cyleno.Reporter.CachingService.Repository.DatabaseMigration;
using Cyleno.Reporter.CachingService.Repository.Repositories;
using Cyleno.Reporter.CachingService.Repository.ResourceManagement;
using Cyleno.Reporter.CachingService.Repository.ResourceManagement.QueryReader;
using Cyleno.Reporter.CachingService.Repository.Utils;
using Z.EntityFramework.Extensions;

namespace Cyleno.Reporter.CachingService.Repository;

public static class InitializationExtension
{
    public static IServiceCollection AddCachingServiceDbContext(this IServiceCollection services, IConfiguration configuration)
    {
        // Runs before any registration, so a failed license check throws and leaves the service
        // collection unconfigured.
        InitializeZEfCoreComponentLicense();
        
        services.Configure<DatabaseConfiguration>(configuration.GetSection("Database"));
        // Options are scoped, so this callback runs again for each scope that creates the context,
        // and the connection string and timeout are read anew each time.
        services.AddDbContext<CachingServiceDbContext>((sp, options) =>
        {
            var connectionString = GetDbConnectionString(sp);
            // CurrentValue picks up changes to the Database section on the next context creation,
            // not for contexts that already exist.
            var dbConfig = sp.GetRequiredService<IOptionsMonitor<DatabaseConfiguration>>().CurrentValue;
            
            // Replacing IHistoryRepository makes migrations track their applied history through
            // MigrationHistoryRepository rather than EF's default history table handling.
            options
                .UseNpgsql(connectionString, builder =>
                {
                    // The timeout TimeSpan is converted to whole seconds for Npgsql, so a value of
                    // 1 min 30 s gives 90.
                    builder.CommandTimeout(Convert.ToInt32(dbConfig.GetCommandTimeout().TotalSeconds));
                })
                .ReplaceService<IHistoryRepository, MigrationHistoryRepository>();

            // Sensitive data logging puts parameter values into EF logs, so it is enabled only
            // when a debugger is attached or the configuration flag is set.
            if (DebugChecker.IsDebugging || configuration.IsDbDebugLoggingEnabled())
            {
                options.EnableSensitiveDataLogging();
            }
        }, contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);
        // Uses the same connection string, timeout and history repository as the main context, but
        // never enables sensitive data logging.
        services.AddDbContext<ReporterDynamicDbContext>((sp, options) =>
        {
            var connectionString = GetDbConnectionString(sp);
            var dbConfig = sp.GetRequiredService<IOptionsMonitor<DatabaseConfiguration>>().CurrentValue;
            
            options
                .UseNpgsql(connectionString, builder =>
                {
                    builder.CommandTimeout(Convert.ToInt32(dbConfig.GetCommandTimeout().TotalSeconds));
                })
                .ReplaceService<IHistoryRepository, MigrationHistoryRepository>();
        }, contextLifetime: ServiceLifetime.Scoped, optionsLifetime: ServiceLifetime.Scoped);
        services.AddTransient<DbConnectionStringProvider>();
        // One DataSetMapper is shared by every consumer for the life of the container.
        services.AddSingleton<DataSetMapper>();
        services.AddTransient<IRepositoryFactory, RepositoryFactory>();
        services.AddTransient<IDatabaseUpdater, DatabaseUpdater>();
        return services;
    }

    public static IServiceCollection AddResourceManagement(this IServiceCollection services, IConfiguration configuration)
    {
        services.Configure<ResourceManagementConfiguration>(configuration.GetSection("ResourceManagement"));
        // A singleton holder makes an instance stored from one scope visible to resolutions made
        // from any other scope.
        services.AddSingleton<CustomScopeInstanceHolder>();
        // Each resolution wraps the ResourceStorageService the holder currently returns, rather
        // than letting the container construct one.
        services.AddTransient<ExternallyOwned<ResourceStorageService>>(sp => new ExternallyOwned<ResourceStorageService>(
            sp.GetRequiredService<CustomScopeInstanceHolder>().GetInstance<ResourceStorageService>()));
        services.AddTransient<ExternallyOwned<CleanupRetryContainer>>(sp => new ExternallyOwned<CleanupRetryContainer>(
            sp.GetRequiredService<CustomScopeInstanceHolder>().GetInstance<CleanupRetryContainer>()));
        services.AddTransient<ExternallyOwned<ForwardQueryReaderStorageService>>(sp => new ExternallyOwned<ForwardQueryReaderStorageService>(
            sp.GetRequiredService<CustomScopeInstanceHolder>().GetInstance<ForwardQueryReaderStorageService>()));
        services.AddTransient<ExternallyOwned<DelayedLogSaver>>(sp => new ExternallyOwned<DelayedLogSaver>(
            sp.GetRequiredService<CustomScopeInstanceHolder>().GetInstance<DelayedLogSaver>()));
        return services;
    }

    /// <summary>
    /// The DbContext comes from sp, so sp should be a scope's provider and the saver runs for that
    /// scope's lifetime. The holder is awaited before ExecuteAsync so the instance is published
    /// before work starts.
    /// </summary>
    public static async Task ExecuteDelayedLogSaverInNewDataBaseScope(this IServiceProvider sp, CancellationToken cancellationToken)
    {
        var holder = sp.GetRequiredService<CustomScopeInstanceHolder>();
        var instance = new DelayedLogSaver(
            sp.GetRequiredService<CachingServiceDbContext>(),
            sp.GetRequiredService<IOptions<ResourceManagementConfiguration>>(),
            sp.GetRequiredService<ILogger<DelayedLogSaver>>());
        await holder.SetInstance(instance);
        await instance.ExecuteAsync(cancellationToken);
    }
    /// <summary>
    /// The retry container is stored first and then passed to ResourceStorageService, so resolved
    /// wrappers of both types refer to the same cleanRetry object.
    /// </summary>
    public static async Task ExecuteResourceMgmtServicesInNewDataBaseScope(this IServiceProvider sp, CancellationToken cancellationToken)
    {
        var holder = sp.GetRequiredService<CustomScopeInstanceHolder>();
        var cleanRetry = new CleanupRetryContainer(sp.GetRequiredService<ILogger<CleanupRetryContainer>>());
        await holder.SetInstance(cleanRetry);
        var instance = new ResourceStorageService(
            cleanRetry,
            sp.GetRequiredService<ILogger<ResourceStorageService>>(),
            sp.GetRequiredService<IOptions<ResourceManagementConfiguration>>());
        await holder.SetInstance(instance);
        await instance.ExecuteAsync(cancellationToken);
    }
    /// <summary>
    /// Unlike the other two entry points, this worker needs no database context, only a logger and
    /// options.
    /// </summary>
    public static async Task ExecuteForwardQueryResourceMgmtServicesInNewDataBaseScope(this IServiceProvider sp, CancellationToken cancellationToken)
    {
        var holder = sp.GetRequiredService<CustomScopeInstanceHolder>();
        var instance = new ForwardQueryReaderStorageService(
            sp.GetRequiredService<ILogger<ForwardQueryReaderStorageService>>(),
            sp.GetRequiredService<IOptions<ResourceManagementConfiguration>>());
        await holder.SetInstance(instance);
        await instance.ExecuteAsync(cancellationToken);
    }

    /// <summary>
    /// DbConnectionStringProvider is transient, so each call resolves a fresh provider, and a
    /// missing connection string throws while the context is being configured.
    /// </summary>
    private static string GetDbConnectionString(IServiceProvider serviceProvider)
    {
        var dbConnectionStringProvider = serviceProvider.GetRequiredService<DbConnectionStringProvider>();
        return dbConnectionStringProvider.GetConnectionStringOrThrow();
    }
    
    private static void InitializeZEfCoreComponentLicense()
    {
        var owner = "LICENSE_OWNER_PLACEHOLDER";
        var key = "LICENSE_KEY_PLACEHOLDER";
        LicenseManager.AddLicense(owner, key);
        // Validation is checked for the Npgsql provider, and a failure surfaces the library's
        // message as the exception text.
        var isValid = LicenseManager.ValidateLicense(out string message, Z.BulkOperations.ProviderType.Npgsql);
        if (!isValid)
        {
            throw new Exception(message);
        }
    }
}
