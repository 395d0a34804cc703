/*
 * EF context for the log tables, mapping LogEntity rows and their EntryEntity entries into the
 * collector schema. Each entry must belong to a log and is deleted along with it.
 */
#nullable enable

using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Extensions;

namespace MelneRio.Collector.EF.Log
{
    public class Context : BaseCollectorContext
    {
        public Context(DbContextOptions options) : base(options)
        {
            // With automatic detection off, SaveChanges does not notice property edits on tracked
            // entities unless DetectChanges is called or entity states are set explicitly.
            ChangeTracker.AutoDetectChangesEnabled = false;
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.HasDefaultSanitizedSchema("collector");

            modelBuilder.Entity<LogEntity>()
                .HasMany(e => e.Entries)
                .WithOne(entry => entry.Log)
                .IsRequired()
                .OnDelete(DeleteBehavior.Cascade);

            this.SanitizeTables(modelBuilder);

            base.OnModelCreating(modelBuilder);
        }

        public DbSet<LogEntity> Log { get; set; }
        public DbSet<EntryEntity> LogEntry { get; set; }
    }
}
