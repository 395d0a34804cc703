/*
 * Record context: it inherits the collector base context's save handling, places its tables under
 * the sanitized collector default schema and exposes the record entities as one set.
 */
using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.EF;
using MelneRio.Collector.EF.Full;
using MelneRio.Collector.Extensions;

namespace MelneRio.Collector.EF.Record
{
    public class Context : BaseCollectorContext
    {
        #region Constructors
        public Context()
        {
        }

        public Context(string connectionString)
           : this(connectionString, null)
        {
        }

        public Context(string connectionString, int? commandTimeout)
           : base(connectionString, commandTimeout)
        {
            // With auto-detect off, SaveChanges no longer scans tracked entities, so changes to
            // them are saved only after DetectChanges runs or the entity is marked as modified
            // explicitly.
            ChangeTracker.AutoDetectChangesEnabled = false;
        }
        #endregion

        #region Methods
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.HasDefaultSanitizedSchema("collector");
            this.SanitizeTables(modelBuilder);
        }
        #endregion

        #region Properties

        public DbSet<RecordEntity> Record { get; set; }
        #endregion
    }
}
