/*
 * Builds EF Core options for the agent host context from the host server's database settings and
 * logger factory. The service-provider overload reads both from dependency injection, then hands
 * off to the overload that takes them directly. An empty connection string selects a named
 * in-memory database, and any other value selects SQL Server with retries.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.Host.Database.DbContexts;

internal class DbContextConfiguration
{
    public static void ConfigureDbContext(DbContextOptionsBuilder builder, IServiceProvider serviceProvider)
    {
        DbConfig dbConfig = serviceProvider.GetRequiredService<IOneAgentHostServerConfigProvider>()
            .GetConfig()
            .DbConfig;

        ILoggerFactory loggerFactory = serviceProvider.GetRequiredService<ILoggerFactory>();

        ConfigureDbContext(builder, dbConfig, loggerFactory);
    }

    public static void ConfigureDbContext(
        DbContextOptionsBuilder builder,
        DbConfig dbConfig,
        ILoggerFactory loggerFactory)
    {
        // Options that are already configured are left as they are, and no provider is added.
        if (builder.IsConfigured)
        {
            return;
        }

        string connectionString = dbConfig.ConnectionString;

        ILogger logger = loggerFactory.CreateLogger<DbContextConfiguration>();

        builder.UseLoggerFactory(loggerFactory);

        // A null or empty connection string selects the in-memory store, and contexts using the
        // same name share one store.
        if (string.IsNullOrEmpty(connectionString))
        {
            builder.UseInMemoryDatabase(Constants.InMemoryDbName);
        }
        else
        {
            builder.UseSqlServer(connectionString, s =>
            {
                s.MigrationsHistoryTable(Constants.MigrationsTable, Constants.Schema);

                // A zero or negative timeout keeps the provider default, and a 90.5-second timeout
                // becomes 90 because the cast truncates.
                if (dbConfig.CommandTimeout.TotalSeconds > 0)
                {
                    s.CommandTimeout((int)dbConfig.CommandTimeout.TotalSeconds);
                }

                // Transient SQL Server failures are retried, and transactions the caller starts
                // must then run inside this strategy.
                s.ExecutionStrategy(d => new SqlServerRetryingExecutionStrategy(d));
            });
        }
    }
}
