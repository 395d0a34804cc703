using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.Backup.EF.Full;
using MelneRio.Collector.EF.ContextConfiguration;
using MelneRio.Collector.Extensions;

namespace MelneRio.Collector.EF.Full
{
    /// <summary>
    /// The collector's whole model: resources, classes, tasks, collections with their records, logs, properties and
    /// the backup model. Tables are mapped through the provider's sanitizer (DBContextExtensions), so the same model
    /// reads the SQL Server schemas and the single SQLite file.
    /// </summary>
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
        }

        public Context(DbContextOptions options)
           : base(options)
        {
        }
        #endregion

        #region Methods
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Sets "collector" as the default schema through the provider's sanitizer, ahead of
            // any table mapping below.
            modelBuilder.HasDefaultSanitizedSchema("collector");

            // Task resources and collection resources are linked many to many through a table of their own (the
            // migrations' "resource.collection.set").
            var sanitizer = CollectorDbConfiguration.GetProviderConfiguration().GetTableSanitizer();
            // The join table has no entity class of its own, so its name and schema are sanitized
            // here and applied directly.
            var set = new TableDescriptor("resource.collection.set", "collector.backup");
            // With no sanitizer, or a null result from it, the name and schema stay as written.
            set = sanitizer?.SanitizeTable(set) ?? set;
            // Configured explicitly so the join's columns get the database names rather than the
            // ones EF Core would derive.
            modelBuilder.Entity<BackupCollectionResourceEntity>()
                .HasMany(collection => collection.TaskResource)
                .WithMany(task => task.CollectionResources)
                .UsingEntity(join =>
                {
                    // These property names match the foreign keys EF Core derives for the join
                    // (inverse navigation name plus "Id"), so only the column names change; other
                    // names would configure separate properties alongside them.
                    join.Property<int>("CollectionResourcesId").HasColumnName("collection_id");
                    join.Property<int>("TaskResourceId").HasColumnName("task_id");
                    join.ToTable(set.Name, set.Schema);
                });

            // Runs after all explicit mapping, and the provider's specific mapping runs last, so
            // that mapping can override anything set before it.
            this.SanitizeTables(modelBuilder);
            // A provider without specific mapping returns null, and nothing more is applied.
            CollectorDbConfiguration.GetProviderConfiguration().GetSpecificMapping()?.Map(modelBuilder);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each set is named after its entity type without the "Entity" suffix, except LogEntry.
        /// </summary>
        public DbSet<ArgumentEntity> Argument { get; set; }
        public DbSet<AssociatorEntity> Associator { get; set; }
        public DbSet<BackupArgumentResourceEntity> BackupArgumentResource { get; set; }
        public DbSet<BackupAssociatorResourceEntity> BackupAssociatorResource { get; set; }
        public DbSet<BackupClassEntity> BackupClass { get; set; }
        public DbSet<BackupClassResourceEntity> BackupClassResource { get; set; }
        public DbSet<BackupCollectionEntity> BackupCollection { get; set; }
        public DbSet<BackupCollectionResourceEntity> BackupCollectionResource { get; set; }
        public DbSet<BackupFilterEntity> BackupFilter { get; set; }
        public DbSet<BackupFilterResourceEntity> BackupFilterResource { get; set; }
        public DbSet<BackupHistoricalEntity> BackupHistorical { get; set; }
        public DbSet<BackupIncrementalEntity> BackupIncremental { get; set; }
        public DbSet<BackupIncrementalResourceEntity> BackupIncrementalResource { get; set; }
        public DbSet<BackupIterationEntity> BackupIteration { get; set; }
        public DbSet<BackupMemberEntity> BackupMember { get; set; }
        public DbSet<BackupMemberResourceEntity> BackupMemberResource { get; set; }
        public DbSet<BackupMethodResourceEntity> BackupMethodResource { get; set; }
        public DbSet<BackupPredicateResourceEntity> BackupPredicateResource { get; set; }
        public DbSet<BackupRecordEntity> BackupRecord { get; set; }
        public DbSet<BackupReferenceResourceEntity> BackupReferenceResource { get; set; }
        public DbSet<BackupRefererResourceEntity> BackupRefererResource { get; set; }
        public DbSet<BackupRelativeEntity> BackupRelative { get; set; }
        public DbSet<BackupTaskEntity> BackupTask { get; set; }
        public DbSet<BackupTaskResourceEntity> BackupTaskResource { get; set; }
        public DbSet<BackupUsnEntity> BackupUsn { get; set; }
        public DbSet<ClassEntity> Class { get; set; }
        public DbSet<CollectionEntity> Collection { get; set; }
        public DbSet<ComponentEntity> Component { get; set; }
        public DbSet<ConcurrencyGroupEntity> ConcurrencyGroup { get; set; }
        public DbSet<ConcurrencyGroupResourceEntity> ConcurrencyGroupResource { get; set; }
        /// <summary>
        /// Holds EntryEntity rows of the "entry" table; the property name differs from the type.
        /// </summary>
        public DbSet<EntryEntity> LogEntry { get; set; }
        public DbSet<EraserEntity> Eraser { get; set; }
        public DbSet<HostEntity> Host { get; set; }
        public DbSet<LogEntity> Log { get; set; }
        public DbSet<MemberEntity> Member { get; set; }
        public DbSet<MethodEntity> Method { get; set; }
        public DbSet<PatchEntity> Patch { get; set; }
        public DbSet<PredicateEntity> Predicate { get; set; }
        public DbSet<PropertyEntity> Property { get; set; }
        public DbSet<PropertySetEntity> PropertySet { get; set; }
        public DbSet<RecordEntity> Record { get; set; }
        public DbSet<ReferenceEntity> Reference { get; set; }
        public DbSet<RefererEntity> Referer { get; set; }
        public DbSet<RelativeEntity> Relative { get; set; }
        public DbSet<ResourceEntity> Resource { get; set; }
        public DbSet<TaskEntity> Task { get; set; }
        public DbSet<UserEntity> User { get; set; }
        public DbSet<ValueBoolEntity> ValueBool { get; set; }
        public DbSet<ValueDateTimeEntity> ValueDateTime { get; set; }
        public DbSet<ValueEntity> Value { get; set; }
        public DbSet<ValueGuidEntity> ValueGuid { get; set; }
        public DbSet<ValueIntEntity> ValueInt { get; set; }
        public DbSet<ValueLongEntity> ValueLong { get; set; }
        public DbSet<ValueStringEntity> ValueString { get; set; }
        #endregion
    }
}
