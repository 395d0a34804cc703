/*
 * Prepares the host database: it builds context options by hand from a DbConfig, confirms the
 * database exists and applies pending migrations, then checks that the encryption key can be
 * loaded. Both steps run inside logged operations. A failure marks its operation as failed and is
 * rethrown, so a caller awaiting UpdateDatabaseAsync sees the original exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Host.Database.DbContexts;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.Host.Database;

public class DatabaseUpdater
{
    public static async Task UpdateDatabaseAsync(
        DbConfig dbConfig,
        IEncryptionKeyProvider encryptionKeyProvider,
        ILoggerFactory loggerFactory,
        CancellationToken cancellationToken)
    {
        var dbOptionsBuilder = new DbContextOptionsBuilder<AgentHostDbContext>()
            .UseLoggerFactory(loggerFactory);

        var logger = loggerFactory.CreateLogger<DatabaseUpdater>();
        using var op = logger.Operation("Updating database...");

        try
        {
            // Options come from the DbConfig overload of ConfigureDbContext, since no service
            // provider is used here.
            DbContextConfiguration.ConfigureDbContext(dbOptionsBuilder, dbConfig, loggerFactory);
            var context = new AgentHostDbContext(dbOptionsBuilder.Options, encryptionKeyProvider);
            await using (context)
            {
                // Check that database exists
                if (!context.Database.ProviderName.EqualsInv(typeof(InMemoryDatabaseRoot).Assembly.GetName().Name, true))
                {
                    // Reached only when ProviderName differs from the EF Core in-memory provider's
                    // assembly name. Thirty minutes leaves room for long-running migrations.
                    context.Database.SetCommandTimeout(TimeSpan.FromMinutes(30));

                    var dbConn = context.Database.GetDbConnection();
                    logger.Information($"Using database '{dbConn.Database}' on: '{dbConn.DataSource}'");
                    
                    // A missing database is an error: nothing here creates one, and MigrateAsync
                    // runs only after this check passes.
                    if (!await context.GetService<IRelationalDatabaseCreator>().ExistsAsync(cancellationToken))
                    {
                        throw new Exception($"Database '{dbConn.Database}' does not exist on '{dbConn.DataSource}'");
                    }

                    // The command timeout and migrations are relational: the in-memory store has neither.
                    await context.Database.MigrateAsync(cancellationToken);
                }
            }
        }
        catch (Exception e)
        {
            op.SetErrorResult(e);
            throw;
        }

        // Runs after the context is disposed and for every provider, so the key check also happens
        // with the in-memory store.
        VerifyEncryptionKey(encryptionKeyProvider, logger);
    }

    private static void VerifyEncryptionKey(
        IEncryptionKeyProvider encryptionKeyProvider,
        ILogger logger)
    {
        using var op = logger.Operation("Checking the database encryption key...");

        try
        {
            // Any exception from GetKey is logged with its message and rethrown, which fails the
            // whole update.
            var key = encryptionKeyProvider.GetKey();
            op.SetSuccessResult($"Database encryption key check passed. Key size is {key.Size} bytes");
        }
        catch (Exception e)
        {
            op.SetErrorResult(e, $"Database encryption key check failed: {e.Message}");
            throw;
        }
    }
}
