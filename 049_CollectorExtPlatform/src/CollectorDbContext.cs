/*
 * Defines the Entity Framework Core context for tasks, hosts, users, collections and records, all
 * stored under one default schema. Its options come from CollectorConfig. A non-blank connection
 * string selects SQL Server with a timeout and retries; a blank one selects an in-memory database
 * named after that schema. EF logging goes through one static logger factory shared by all
 * instances. The most recently constructed context decides which Serilog logger receives those
 * messages. The model chains cascade deletes from hosts and users down through tasks and
 * collections to records.
 */
using System;
using System.Collections.Generic;
using Collector.ExtPlatform.ComModels;
using Collector.ExtPlatform.Models;
using Collector.ExtPlatform.Utils;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform
{
    public sealed class CollectorDbContext : DbContext
    {
        private CollectorConfig Config { get; }
        private ILogger Log { get; }

        public DbSet<DbTask> Tasks { get; set; }
        public DbSet<DbHost> Hosts { get; set; }
        public DbSet<DbUser> Users { get; set; }
        public DbSet<DbCollection> Collections { get; set; }
        public DbSet<DbRecord> Records { get; set; }

        /// <summary>
        /// Static and shared by all instances. Constructing a context repoints it at that context's
        /// logger.
        /// </summary>
        private static EfLoggerFactory MsLogger { get; } = new EfLoggerFactory();

        public CollectorDbContext(CollectorConfig config, ILogger log)
        {
            Config = config;
            Log = log.ForSourceContext("DbContext");
            MsLogger.SetCurrentLogger(Log);

            // SaveChanges is not wrapped in an automatic transaction. Callers that need atomic
            // multi-statement writes must open one themselves.
            Database.AutoTransactionBehavior = AutoTransactionBehavior.Never;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Options supplied from outside, such as in tests, take precedence. In that case none
            // of the settings below are applied.
            if (optionsBuilder.IsConfigured)
                return;

            optionsBuilder.UseLoggerFactory(MsLogger);

            if (Config.LogLevel == -1)
            {
                optionsBuilder.EnableSensitiveDataLogging();
                optionsBuilder.EnableDetailedErrors();
            }

            var connectionString = Config.ConnectionString;
            if (!string.IsNullOrWhiteSpace(connectionString))
                optionsBuilder.UseSqlServer(connectionString, o =>
                {
                    o.MigrationsHistoryTable(ConstantsExtPlatform.DbMigrationTable, ConstantsExtPlatform.DbSchema);
                    o.CommandTimeout(Config.DbTimeout);
                    // The empty list adds no SQL error numbers beyond EF Core's built-in transient
                    // set.
                    o.EnableRetryOnFailure(Config.DbRetryCount, TimeSpan.FromSeconds(Config.DbRetryDelaySec), new List<int>());
                });
            else
            {
                Log.Information("Using in memory database");
                optionsBuilder.UseInMemoryDatabase(ConstantsExtPlatform.DbSchema);
            }

            // Queries return untracked entities by default. Changes to loaded entities are only
            // saved if they are attached or updated explicitly.
            optionsBuilder.UseQueryTrackingBehavior(QueryTrackingBehavior.NoTracking);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "2.2.6");
            modelBuilder.HasDefaultSchema(ConstantsExtPlatform.DbSchema);

            modelBuilder.Entity<DbHost>(e => { });

            modelBuilder.Entity<DbUser>(e =>
            {
                // Passwords are converted by CryptedStringConverter on the way to and from the
                // column.
                e.Property(m => m.Password).HasConversion(CryptedStringConverter.Default);
            });

            modelBuilder.Entity<DbTask>(e =>
            {
                // Deleting a host or a user deletes its tasks. Through the relations below, that
                // removes their collections and records too.
                e.HasOne(m => m.Host)
                    .WithMany(m => m.Tasks)
                    .HasForeignKey(m => m.HostId)
                    .OnDelete(DeleteBehavior.Cascade);
                e.HasOne(m => m.User)
                    .WithMany(m => m.Tasks)
                    .HasForeignKey(m => m.UserId)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<DbCollection>(e =>
            {
                e.HasOne(m => m.Task)
                    .WithMany(m => m.Collections)
                    .HasForeignKey(m => m.TaskId)
                    .OnDelete(DeleteBehavior.Cascade);

                e.HasIndex(m => new { m.CollectionClass, m.TaskId });
                e.HasIndex(m => new { m.CollectionClass, m.TaskId, m.PartId });
            });

            modelBuilder.Entity<DbRecord>(e =>
            {
                e.HasOne(m => m.Collection)
                    .WithMany(m => m.Records)
                    .HasForeignKey(m => m.CollectionId)
                    .OnDelete(DeleteBehavior.Cascade);

                // RecordData is stored through RecordDbConverter rather than mapped directly.
                e.Property(m => m.RecordData).HasConversion(RecordDbConverter.Default);

                // All three record indexes are non-unique, so one collection may hold several
                // records with the same RecordKey.
                e.HasIndex(m => m.CollectionId).IsUnique(false);
                e.HasIndex(m => new { m.CollectionId, m.RecordKey }).IsUnique(false);
                e.HasIndex(m => m.RecordKey).IsUnique(false);
            });
        }
    }
}
