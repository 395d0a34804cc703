/*
 * Builds the EF Core options for CachingServiceDbContext on PostgreSQL. EF design-time tooling
 * uses them through CreateDbContext, and DatabaseUpdater uses them at runtime. The connection
 * string in configuration is stored encrypted, and the given provider decrypts it before Npgsql
 * receives it. Migrations are loaded from a separate assembly, history is handled by
 * MigrationHistoryRepository, and an optional command timeout is applied in whole seconds.
 */
using System;
using System.Runtime.Versioning;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.DataProtection;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext.Postgres;
using Cyleno.Reporter.CachingService.Repository.Entities;

namespace Cyleno.Reporter.CachingService.Repository.DatabaseMigration;

/// <summary>
/// Needed for migration creation. The Db context options builder is also used by UpdateDatabase method.
/// </summary>
internal class MigrationDbContextFactory : IDesignTimeDbContextFactory<CachingServiceDbContext>
{
    /// <summary>
    /// The design-time path is Windows-only because it decrypts with DpapiEncryptionProvider, and
    /// DPAPI exists only on Windows.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public CachingServiceDbContext CreateDbContext(string[] args)
    {
        // Later sources override earlier ones: appsettings.json, then the optional overrides file,
        // then environment variables, then the tooling's command-line arguments. Only the
        // "Database" section is bound.
        var configuration = new ConfigurationBuilder()
            .SetBasePath(Directory.GetCurrentDirectory())
            .AddJsonFile("appsettings.json", optional: false, reloadOnChange: true)
            .AddJsonFile("appsettings.overrides.json", optional: true, reloadOnChange: true)
            .AddEnvironmentVariables()
            .AddCommandLine(args)
            .Build()
            .GetSection("Database")
            .Get<DatabaseConfiguration>();
            
        // A missing section and an empty string both stop here, before any decryption is
        // attempted.
        if (string.IsNullOrEmpty(configuration?.ConnectionString))
            throw new Exception("Database connection string not set in configuration");
            
        var loggerFactory = new NullLoggerFactory();
        var encryptionProvider = new DpapiEncryptionProvider();

        var dbContextOptionsBuilder = CreateDbContextOptionsBuilder(configuration, encryptionProvider);

        return new CachingServiceDbContext(dbContextOptionsBuilder.Options);
    }
    
    public static DbContextOptionsBuilder<CachingServiceDbContext> CreateDbContextOptionsBuilder(
        DatabaseConfiguration databaseConfiguration, IEncryptionProvider encryptionProvider)
    {
        // The decrypted value is passed to Npgsql unchanged as the connection string.
        var connectionString = encryptionProvider.Decrypt(databaseConfiguration.ConnectionString!);

        var dbContextOptionsBuilder = new DbContextOptionsBuilder<CachingServiceDbContext>();

        dbContextOptionsBuilder.UseNpgsql(connectionString!, options =>
        {
            options.MigrationsAssembly($"Cyleno.Reporter.CachingService.Migrations.Postgres");

            // Without a configured timeout, the provider's default command timeout stays in
            // effect.
            if (databaseConfiguration.CommandTimeout != null)
            {
                TimeSpan timeout = (TimeSpan) databaseConfiguration.CommandTimeout;
                // Fractional seconds are rounded to the nearest integer. For example, 90.6 seconds
                // becomes a 91-second command timeout.
                options.CommandTimeout(Convert.ToInt32(timeout.TotalSeconds));
            }
        }).ReplaceService<IHistoryRepository, MigrationHistoryRepository>()
            // EF Core 9 and later refuse to migrate while the model differs from the migrations' snapshot, which EF
            // Core 8 (the version these migrations were made with) only logged; here the two differ in the
            // nullability of some text columns.
            .ConfigureWarnings(w => w.Log(RelationalEventId.PendingModelChangesWarning));
        return dbContextOptionsBuilder;
    }
}
