/*
 * Provides Entity Framework Core data access for a PostgreSQL-backed caching service. A factory
 * opens a fresh dependency-injection scope per request, resolves a DbContext and helpers from that
 * scope, and returns the repository paired with the scope so both end together. Repositories share
 * a generic base that looks entities up by key. Entity classes map report and tree data to
 * snake_case tables and columns. An extension reconciles stored rows with an incoming set by key.
 * Model-wide conventions fix the column types for booleans and DateTimes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Repository.DatabaseContext;
using Cyleno.Reporter.CachingService.Repository.Entity.EventLog;
using Cyleno.Reporter.CachingService.Repository.ResourceManagement.QueryReader;

namespace Cyleno.Reporter.CachingService.Repository
{
   namespace Repositories
   {
      /// <summary>
      /// Builds repositories on demand; every Create method makes a new IServiceScope, takes what
      /// the repository needs from it, and hands the scope to the returned DisposableObject, so the
      /// caller must dispose that wrapper to end the scope and the DbContext resolved inside it.
      /// </summary>
      internal class RepositoryFactory : global::Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.IRepositoryFactory
      {
         /// <summary>
         /// Source of the per-call scopes; repositories are not resolved from the root provider, so
         /// no DbContext outlives the wrapper it was returned in.
         /// </summary>
         private readonly global::Microsoft.Extensions.DependencyInjection.IServiceScopeFactory serviceScopeFactory;
         /// <summary>
         /// One mapper instance is shared by every data set and collector settings repository this
         /// factory creates, unlike the DbContext, which is new for each call.
         /// </summary>
         private readonly global::Cyleno.Reporter.CachingService.Repository.Repositories.DataSetMapper mapper;

         public RepositoryFactory(global::Microsoft.Extensions.DependencyInjection.IServiceScopeFactory serviceScopeFactory, global::Cyleno.Reporter.CachingService.Repository.Repositories.DataSetMapper mapper)
         {
            this.serviceScopeFactory = serviceScopeFactory;
            this.mapper = mapper;
         }

         public global::Cyleno.Reporter.CachingService.Common.DisposableObject<global::Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.IDataSetRepository> CreateDataSetRepository(global::System.Guid reporterUid, global::Microsoft.Extensions.Logging.ILogger? logger = default(global::Microsoft.Extensions.Logging.ILogger?))
         {
            // The scope is not disposed here: ownership passes to the DisposableObject below, and
            // disposing it early would leave the repository holding a context from a disposed
            // scope.
            IServiceScope scope = serviceScopeFactory.CreateScope();
            CachingServiceDbContext dbContext = scope.ServiceProvider.GetRequiredService<CachingServiceDbContext>();
            // A caller-supplied logger wins; only when none is given does the repository get a
            // category logger from the scope.
            if (logger == null)
            {
               logger = scope.ServiceProvider.GetRequiredService<ILogger<DataSetRepository>>();
            }
            // The reporterUid is bound into the repository at creation, so one instance serves a
            // single reporter.
            return new DisposableObject<IDataSetRepository>(new DataSetRepository(reporterUid, mapper, dbContext, logger), scope);
         }

         public global::Cyleno.Reporter.CachingService.Common.DisposableObject<global::Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.ICollectorSettingsRepository> CreateCollectorSettingsRepository(global::System.Guid reporterUid)
         {
            IServiceScope scope = serviceScopeFactory.CreateScope();
            CachingServiceDbContext dbContext = scope.ServiceProvider.GetRequiredService<CachingServiceDbContext>();
            // Same scope handling as the data set factory method, but with no logger parameter and
            // no logger passed to the repository.
            return new DisposableObject<ICollectorSettingsRepository>(new CollectorSettingsRepository(reporterUid, mapper, dbContext), scope);
         }

         public global::Cyleno.Reporter.CachingService.Common.DisposableObject<global::Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.IReporterDynamicRepository> CreateReporterDynamicRepository(global::Microsoft.Extensions.Logging.ILogger? externalLogger = default(global::Microsoft.Extensions.Logging.ILogger?))
         {
            IServiceScope scope = serviceScopeFactory.CreateScope();
            // Uses ReporterDynamicDbContext rather than CachingServiceDbContext, so this
            // repository works on a different context from the other three.
            ReporterDynamicDbContext dbContext = scope.ServiceProvider.GetRequiredService<ReporterDynamicDbContext>();
            // The ExternallyOwned wrappers for the resource storage, cleanup retry container and
            // query reader storage are passed as wrappers, not unwrapped with Value as the event
            // log method does.
            var resourceStorage = scope.ServiceProvider.GetRequiredService<ExternallyOwned<global::Cyleno.Reporter.CachingService.Repository.ResourceManagement.ResourceStorageService>>();
            var cleanupRetryContainer = scope.ServiceProvider.GetRequiredService<ExternallyOwned<global::Cyleno.Reporter.CachingService.Repository.ResourceManagement.CleanupRetryContainer>>();
            var queryReaderStorage = scope.ServiceProvider.GetRequiredService<ExternallyOwned<ForwardQueryReaderStorageService>>();
            // Same fallback as the data set method, written with the null-coalescing operator.
            ILogger logger = externalLogger ?? scope.ServiceProvider.GetRequiredService<ILogger<ReporterDynamicRepository>>();
            // The options monitor itself is passed, so the repository can read the database
            // configuration's current value when it needs it rather than a value fixed here.
            var databaseConfiguration = scope.ServiceProvider.GetRequiredService<IOptionsMonitor<DatabaseConfiguration>>();
            return new DisposableObject<IReporterDynamicRepository>(new ReporterDynamicRepository(dbContext, resourceStorage, cleanupRetryContainer, queryReaderStorage, databaseConfiguration, logger), scope);
         }

         public global::Cyleno.Reporter.CachingService.Common.DisposableObject<global::Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.IEventLogRepository> CreateEventLogRepository()
         {
            IServiceScope scope = serviceScopeFactory.CreateScope();
            // Everything is resolved inline from the one scope; the DelayedLogSaver is unwrapped
            // from its ExternallyOwned wrapper before it reaches the repository.
            return new DisposableObject<IEventLogRepository>(
               new EventLogRepository(
                  scope.ServiceProvider.GetRequiredService<CachingServiceDbContext>(),
                  scope.ServiceProvider.GetRequiredService<ExternallyOwned<DelayedLogSaver>>().Value,
                  scope.ServiceProvider.GetRequiredService<ILogger<EventLogRepository>>()),
               scope);
         }
      }

      /// <summary>
      /// Generic base for repositories over any DbContext type; it only holds the context and
      /// offers key lookups that go through DbContext.FindAsync.
      /// </summary>
      internal abstract class RepositoryBase<TContext> where TContext : global::Microsoft.EntityFrameworkCore.DbContext
      {
         /// <summary>
         /// The context this repository was built with; in the factory above it comes from the
         /// scope the repository's wrapper owns.
         /// </summary>
         protected readonly TContext DbContext;

         protected RepositoryBase(TContext dbContext)
         {
            DbContext = dbContext;
         }

         /// <summary>
         /// Looks up an entity of a runtime-known type by a single key value. FindAsync checks
         /// tracked entities first and queries the database only if none match; when no row exists
         /// the result is null despite the non-nullable return type.
         /// </summary>
         protected async global::System.Threading.Tasks.Task<object> FindById(global::System.Type entityType, object id, global::System.Threading.CancellationToken cancellationToken)
         {
            return (await DbContext.FindAsync(entityType, new object[] { id }, cancellationToken))!;
         }

         /// <summary>
         /// Same single-key lookup, cast to T. The type check runs before any query, so a mismatch
         /// throws InvalidOperationException without touching the database: entityType
         /// BackupBillingItem with T as IReporterEntity passes, while T as ViTreeItem throws.
         /// </summary>
         protected async global::System.Threading.Tasks.Task<T> FindById<T>(global::System.Type entityType, object id, global::System.Threading.CancellationToken cancellationToken)
         {
            if (!typeof(T).IsAssignableFrom(entityType))
            {
               throw new InvalidOperationException($"Entity type {entityType} shoud be derived from {typeof(T)}");
            }
            return (T)(await DbContext.FindAsync(entityType, new object[] { id }, cancellationToken))!;
         }

         /// <summary>
         /// Composite-key form: the values in id must appear in the same order as the entity's key
         /// properties, and their count must match the key, or FindAsync rejects the call.
         /// </summary>
         protected async global::System.Threading.Tasks.Task<object> FindById(global::System.Type entityType, object[] id, global::System.Threading.CancellationToken cancellationToken)
         {
            return (await DbContext.FindAsync(entityType, id, cancellationToken))!;
         }

         /// <summary>
         /// Typed lookup for when the entity type is known at compile time; no assignability check
         /// is needed because FindAsync&lt;TEntity&gt; already returns TEntity.
         /// </summary>
         protected async global::System.Threading.Tasks.Task<TEntity> FindById<TEntity>(object id, global::System.Threading.CancellationToken cancellationToken) where TEntity : class
         {
            return (await DbContext.FindAsync<TEntity>(new object[] { id }, cancellationToken))!;
         }
      }
   }

   namespace Entity.Reports
   {
      /// <summary>
      /// Extends a report entity class with the reporter, timestamp and delete time columns shared
      /// by the three Item classes here and DataSetItemBase.
      /// </summary>
      [global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("backup_object_change_tracking")]
      internal class BackupObjectChangeTrackingItem : global::Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring.BackupObjectsChangeTracking, global::Cyleno.Reporter.CachingService.Repository.Entity.Reports.IReporterEntity, global::Cyleno.Reporter.CachingService.Repository.Entity.Reports.IDeletableEntity
      {
         /// <summary>
         /// Ties the row to the reporter it belongs to.
         /// </summary>
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("reporter_uid")]
         public global::System.Guid ReporterUid { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("timestamp")]
         public global::System.DateTime Timestamp { get; set; }
         /// <summary>
         /// Nullable, so a row can exist with no delete time set.
         /// </summary>
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("delete_time")]
         public global::System.Nullable<global::System.DateTime> DeleteTime { get; set; }
      }

      /// <summary>
      /// Same three extra columns as the change tracking item, added to the billing report entity.
      /// </summary>
      [global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("backup_billing")]
      internal class BackupBillingItem : global::Cyleno.Reporter.ReportEntities.CylenoBackupBilling.BackupBillingV3, global::Cyleno.Reporter.CachingService.Repository.Entity.Reports.IReporterEntity, global::Cyleno.Reporter.CachingService.Repository.Entity.Reports.IDeletableEntity
      {
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("reporter_uid")]
         public global::System.Guid ReporterUid { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("timestamp")]
         public global::System.DateTime Timestamp { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("delete_time")]
         public global::System.Nullable<global::System.DateTime> DeleteTime { get; set; }
      }

      /// <summary>
      /// Same three extra columns, added to the infrastructure audit report entity.
      /// </summary>
      [global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("backup_infrastructure_audit")]
      internal class BackupInfrastructureAuditItem : global::Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring.BackupInfrastructureAudit, global::Cyleno.Reporter.CachingService.Repository.Entity.Reports.IReporterEntity, global::Cyleno.Reporter.CachingService.Repository.Entity.Reports.IDeletableEntity
      {
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("reporter_uid")]
         public global::System.Guid ReporterUid { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("timestamp")]
         public global::System.DateTime Timestamp { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("delete_time")]
         public global::System.Nullable<global::System.DateTime> DeleteTime { get; set; }
      }

      /// <summary>
      /// Base for data set rows that have no report entity parent; it carries the same three
      /// columns, so its subclasses map them without declaring them again.
      /// </summary>
      internal abstract class DataSetItemBase : global::Cyleno.Reporter.CachingService.Repository.Entity.Reports.IReporterEntity, global::Cyleno.Reporter.CachingService.Repository.Entity.Reports.IDeletableEntity
      {
         /// <summary>
         /// Protected, so only derived classes can create instances.
         /// </summary>
         protected DataSetItemBase()
         {
         }

         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("reporter_uid")]
         public global::System.Guid ReporterUid { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("timestamp")]
         public global::System.DateTime Timestamp { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("delete_time")]
         public global::System.Nullable<global::System.DateTime> DeleteTime { get; set; }
      }
   }

   namespace Entity
   {
      /// <summary>
      /// Stores one data preparation time for a report under a reporter, keyed by a numeric id
      /// column.
      /// </summary>
      [global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("collector_statistics")]
      public class CollectorStatisticsEntity : global::Cyleno.Reporter.CachingService.Repository.Entity.Reports.IReporterEntity
      {
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("id")]
         public long Id { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("reporter_uid")]
         public global::System.Guid ReporterUid { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("report_uid")]
         public global::System.Guid ReportUid { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("data_preparation_time")]
         public global::System.TimeSpan DataPreparationTime { get; set; }
      }

      /// <summary>
      /// Maps the parameter rows of a database function: position, name, data type and UDT name,
      /// all string columns but the ordinal required.
      /// </summary>
      [global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("function_input_parameters")]
      public class FunctionInputParameter
      {
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ordinal_number")]
         public int OrdinalNumber { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("parameter_name")]
         public string ParameterName { get; set; } = null!;
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("data_type")]
         public string DataType { get; set; } = null!;
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("udt_name")]
         public string UdtName { get; set; } = null!;
      }

      /// <summary>
      /// Has no table attribute; it only maps a single integer column named value.
      /// </summary>
      public class IntegerResult
      {
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("value")]
         public int Value { get; set; }
      }

      /// <summary>
      /// Per reporter and object, stores an integer factor plus two optional flags.
      /// </summary>
      [global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("repository_multipliers")]
      public class RepositoryMultiplierItem : global::Cyleno.Reporter.CachingService.Repository.Entity.Reports.IReporterEntity
      {
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("reporter_uid")]
         public global::System.Guid ReporterUid { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("object_id")]
         public int ObjectId { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("timestamp")]
         public global::System.DateTime Timestamp { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("factor")]
         public int Factor { get; set; }
         /// <summary>
         /// Nullable, so a row can leave this flag unset as well as true or false.
         /// </summary>
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("use_general_factor")]
         public global::System.Nullable<bool> UseGeneralFactor { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("count_archive_capacity_tiers")]
         public global::System.Nullable<bool> CountArchiveCapacityTiers { get; set; }
      }

      /// <summary>
      /// Places a monitored object under a group and category, keeping both titles and the category
      /// id on the row.
      /// </summary>
      [global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("business_view")]
      internal class BusinessViewItem : global::Cyleno.Reporter.CachingService.Repository.Entity.Reports.IReporterEntity
      {
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("reporter_uid")]
         public global::System.Guid ReporterUid { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("timestamp")]
         public global::System.DateTime Timestamp { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("monitor_entity_id")]
         public long MonitorEntityId { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("reporter_object_id")]
         public long ReporterObjectId { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("object_type_id")]
         public int ObjectTypeId { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("group_title")]
         public string GroupTitle { get; set; } = null!;
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("category_title")]
         public string CategoryTitle { get; set; } = null!;
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("category_id")]
         public int CategoryId { get; set; }
      }

      /// <summary>
      /// One node of a tree of objects per reporter: each row names its parent object and type, its
      /// depth, its root and an optional vc root, and holds its full path as an ltree value.
      /// </summary>
      [global::System.ComponentModel.DataAnnotations.Schema.TableAttribute("vi_tree")]
      public class ViTreeItem : global::Cyleno.Reporter.CachingService.Repository.Entity.Reports.IReporterEntity
      {
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("reporter_uid")]
         public global::System.Guid ReporterUid { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("timestamp")]
         public global::System.DateTime Timestamp { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("monitor_entity_id")]
         public global::System.Nullable<long> MonitorEntityId { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("reporter_object_id")]
         public int ReporterObjectId { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("object_type_id")]
         public int ObjectTypeId { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("parent_object_id")]
         public int ParentObjectId { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("parent_type_id")]
         public int ParentTypeId { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("tree_level")]
         public int TreeLevel { get; set; }
         /// <summary>
         /// Mapped to PostgreSQL's ltree type, so the path can be queried with ltree operators in
         /// the database rather than as plain text.
         /// </summary>
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("object_path", TypeName="ltree")]
         public global::Microsoft.EntityFrameworkCore.LTree ObjectPath { get; set; }
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("type_path")]
         public string TypePath { get; set; } = null!;
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("root_id")]
         public int RootId { get; set; }
         /// <summary>
         /// Nullable, unlike RootId, so a node can have no value here.
         /// </summary>
         [global::System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("vc_root_id")]
         public global::System.Nullable<int> VcRootId { get; set; }
      }
   }

   namespace Extensions
   {
      /// <summary>
      /// EF Core helpers that work with any DbContext.
      /// </summary>
      internal static class DbContextExtensions
      {
         /// <summary>
         /// Reconciles stored entities with a source set by key, tracking changes only; nothing is
         /// written until the caller calls SaveChanges. Example: sources keyed 1, 2, 3 and entities
         /// keyed 2, 3, 4 give key 4 removed, keys 2 and 3 compared and updated only if equals is
         /// false, and key 1 added.
         /// </summary>
         public static async global::System.Threading.Tasks.Task SyncCollection<TEntity, TSource, TKey>(this global::Microsoft.EntityFrameworkCore.DbContext dbContext, global::System.Collections.Generic.IAsyncEnumerable<TEntity> entitySet, global::System.Func<TEntity, TKey> entityKey, global::System.Collections.Generic.IEnumerable<TSource> sourceSet, global::System.Func<TSource, TKey> sourceKey, global::System.Func<TEntity, TSource, bool> equals, global::System.Func<TSource, TEntity, TEntity> mapAction, global::System.Threading.CancellationToken cancellationToken) where TEntity : class
            where TKey : notnull
         {
            // ToDictionary throws ArgumentException if two sources share a key, so source keys
            // must be unique before this is called.
            Dictionary<TKey, TSource> pendingSources = sourceSet.ToDictionary(x => sourceKey(x), x => x);
            var removedEntities = new List<TEntity>();

            // Entities are streamed; removals and additions are collected and only applied after
            // the loop ends.
            await foreach (TEntity entity in entitySet.WithCancellation(cancellationToken))
            {
               // An entity with no matching source is slated for removal. If two entities share a
               // key, the first one takes the source out of the dictionary, so the second one is
               // removed.
               if (!pendingSources.TryGetValue(entityKey(entity), out TSource? source))
               {
                  removedEntities.Add(entity);
               }
               else
               {
                  // The matched source is taken out of the dictionary, so what is left at the end
                  // are sources with no stored entity.
                  pendingSources.Remove(sourceKey(source));
                  // Equal pairs are skipped, so unchanged rows are not marked as modified.
                  if (!equals(entity, source))
                  {
                     // mapAction gets the existing entity here and may update it in place or
                     // return another instance; either way the result is marked as modified.
                     dbContext.Update(mapAction(source, entity));
                  }
               }
            }

            // Removals go in only after enumeration has finished.
            dbContext.RemoveRange(removedEntities);
            // New rows reach mapAction with a null entity, so it must build a new entity when its
            // second argument is null.
            await dbContext.AddRangeAsync(pendingSources.Values.Select(x => mapAction(x, default!)), cancellationToken);
         }
      }

      public static partial class ModelConfigurationExtensions
      {
         /// <summary>
         /// Entry point for the model-wide conventions; it applies the boolean rules and then the
         /// DateTime rules.
         /// </summary>
         public static void Configure(this global::Microsoft.EntityFrameworkCore.ModelConfigurationBuilder modelBuilder)
         {
            ConfigureBooleanConventions(modelBuilder);
            ConfigureDateTimeConventions(modelBuilder);
         }

         /// <summary>
         /// Both bool and bool? properties get the PostgreSQL boolean column type.
         /// </summary>
         private static void ConfigureBooleanConventions(this global::Microsoft.EntityFrameworkCore.ModelConfigurationBuilder configurationBuilder)
         {
            configurationBuilder.Properties<bool>(p => p.HaveColumnType("boolean"));
            configurationBuilder.Properties<bool?>(p => p.HaveColumnType("boolean"));
         }

         /// <summary>
         /// Applies the same column type to DateTime and DateTime?, with a separate converter for
         /// each, since a converter for DateTime does not cover the nullable type.
         /// </summary>
         private static void ConfigureDateTimeConventions(this global::Microsoft.EntityFrameworkCore.ModelConfigurationBuilder configurationBuilder)
         {
            // Timestamps are stored without zone information, so the Kind of a value has to be
            // managed by the converter below.
            configurationBuilder.Properties<DateTime>(p => p.HaveColumnType("timestamp without time zone"));
            // Adds the value converter on top of the column type set just above; the two calls
            // together configure DateTime properties.
            configurationBuilder.Properties<DateTime>().HaveConversion<DateTimeConverter>();
            configurationBuilder.Properties<DateTime?>(p => p.HaveColumnType("timestamp without time zone"));
            configurationBuilder.Properties<DateTime?>().HaveConversion<NullableDateTimeConverter>();
         }

         /// <summary>
         /// Only relabels DateTimeKind and never shifts the clock value: on write the Kind becomes
         /// Unspecified, and on read every value comes back marked Utc.
         /// </summary>
         private class DateTimeConverter : global::Microsoft.EntityFrameworkCore.Storage.ValueConversion.ValueConverter<global::System.DateTime, global::System.DateTime>
         {
            /// <summary>
            /// The first lambda runs on write and the second on read. A Local time written as 10:00
            /// is stored as 10:00 and read back as 10:00 UTC, so callers should hand in UTC values.
            /// </summary>
            public DateTimeConverter()
               : base(
                  to => DateTime.SpecifyKind(to, DateTimeKind.Unspecified),
                  from => DateTime.SpecifyKind(from, DateTimeKind.Utc))
            {
            }
         }
      }
   }
}
