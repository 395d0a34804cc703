/*
 * Chooses the database provider for AgentUpdaterDbContext from a DbConfig. The service-provider
 * overload resolves the config and the logger factory and forwards them to the main overload. That
 * overload leaves an already configured builder untouched. It falls back to an in-memory database
 * named AgentUpdaterDb when the connection string is null or empty, and otherwise uses SQLite with
 * the default migrations history table and no retries.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Interface.Models;
using Microsoft.Extensions.Logging;

namespace MelneRio.Agent.AgentUpdaterService.Database;

internal class DbContextConfiguration
{
    public static void ConfigureDbContext(DbContextOptionsBuilder builder, IServiceProvider serviceProvider)
    {
        var dbConfig = serviceProvider.GetRequiredService<IDbConfigProvider>().GetConfig();
        var loggerFactory = serviceProvider.GetRequiredService<ILoggerFactory>();
        ConfigureDbContext(builder, dbConfig, loggerFactory);
    }
        
    public static void ConfigureDbContext(DbContextOptionsBuilder builder, DbConfig dbConfig, ILoggerFactory loggerFactory)
    {
        // Bypass configuration if it was already configured manually from the outside
        if (builder.IsConfigured)
        {
            return;
        }
    
        var connectionString = dbConfig.ConnectionString;
    
        builder.UseLoggerFactory(loggerFactory);
    
        var logger = loggerFactory.CreateLogger(typeof(DbContextConfiguration));
    
        if (string.IsNullOrEmpty(connectionString))
        {
            logger?.LogWarning("Database connection string is not specified, using in-memory database");
            builder.UseInMemoryDatabase("AgentUpdaterDb");
            return;
        }
    
        builder.UseSqlite(connectionString, s =>
        {
            s.MigrationsHistoryTable(HistoryRepository.DefaultTableName);
            // A zero or negative timeout keeps the provider default; for example, 90.7 seconds
            // becomes 90 because the cast truncates.
            if (dbConfig.CommandTimeout.TotalSeconds > 0)
            {
                s.CommandTimeout((int)dbConfig.CommandTimeout.TotalSeconds);
            }
            s.ExecutionStrategy(d => new NonRetryingExecutionStrategy(d));
        });
    }
}
