/*
 * Brings the updater database schema up to date and then checks that the encryption key can be
 * loaded. UpdateDatabaseAsync builds its options by hand from the given DbConfig rather than from
 * the container. It applies pending migrations only for relational providers and then calls
 * VerifyEncryptionKey. Each step runs inside a logged operation that records the exception and
 * rethrows it, so a failure in either step stops the caller.
 */
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Interfaces;

namespace MelneRio.Agent.AgentUpdaterService.Database;

public class AgentUpdaterDatabaseUpdater
{
    public static async Task UpdateDatabaseAsync(
        DbConfig dbConfig,
        IEncryptionKeyProvider encryptionKeyProvider,
        ILoggerFactory loggerFactory,
        CancellationToken cancellationToken)
    {
        var builder = new DbContextOptionsBuilder<AgentUpdaterDbContext>()
            .UseLoggerFactory(loggerFactory);

        var logger = loggerFactory.CreateLogger<AgentUpdaterDatabaseUpdater>();
        using var operation = logger.Operation("Updating database...");

        try
        {
            DbContextConfiguration.ConfigureDbContext(builder, dbConfig, loggerFactory);
            await using var context = new AgentUpdaterDbContext(builder.Options, encryptionKeyProvider, loggerFactory);
            
            // The in-memory provider, which is chosen when the connection string is empty, is not
            // relational, so migrations are skipped for it.
            if (context.Database.IsRelational())
            {
                context.Database.SetCommandTimeout(TimeSpan.FromMinutes(30));
                await context.Database.MigrateAsync(cancellationToken);
            }
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e);
            throw;
        }

        // Reached only after migration succeeded, and only after the context has been disposed.
        VerifyEncryptionKey(encryptionKeyProvider, logger);
    }

    private static void VerifyEncryptionKey(IEncryptionKeyProvider encryptionKeyProvider, ILogger logger)
    {
        using var operation = logger.Operation("Checking the database encryption key...");

        try
        {
            var key = encryptionKeyProvider.GetKey();
            operation.SetSuccessResult($"Database encryption key check passed. Key size is {key.Size} bytes");
        }
        catch (Exception e)
        {
            operation.SetErrorResult(e, $"Database encryption key check failed: {e.Message}");
            throw;
        }
    }
}
