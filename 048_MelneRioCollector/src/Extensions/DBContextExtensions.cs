/*
 * Model-building and SQL helpers for collector contexts. SanitizeTables starts from the context's
 * DbSet properties and follows, by reflection, every entity type reachable from them that carries
 * a TableAttribute, asking the provider's table sanitizer for the final table name and schema.
 * HasDefaultSanitizedSchema sets the default schema the same way. With no sanitizer from the
 * provider, both leave EF's own mapping alone. The ExecuteSql helpers run raw commands inside the
 * single-writer gate so they do not overlap other writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelneRio.Collector.EF;
using MelneRio.Collector.EF.ContextConfiguration;

namespace MelneRio.Collector.Extensions
{
    public static class DBContextExtensions
    {
        public static void SanitizeTables(this DbContext context, ModelBuilder modelBuilder)
        {
            var tableSanitizer = CollectorDbConfiguration.GetProviderConfiguration().GetTableSanitizer();
            if (tableSanitizer == null)
            {
                return;
            }

            var processedTypes = new HashSet<Type>();

            // Each DbSet<T> yields its T; the shared set keeps a type reachable from several sets
            // or navigations from being mapped twice.
            foreach (var prop in GetDbSetProperties())
            {
                var entityType = prop.PropertyType.GetGenericArguments().Single();
                ProcessEntityType(entityType, processedTypes, modelBuilder, tableSanitizer);
            }

            return;

            IEnumerable<PropertyInfo> GetDbSetProperties()
            {
                // Reads the runtime type, so DbSet properties declared on derived contexts such as
                // the record context are found.
                return context.GetType()
                    .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(x => x.PropertyType.IsGenericType &&
                                x.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
                    .ToList();
            }
        }

        private static void ProcessEntityType(Type entityType, HashSet<Type> processedTypes, ModelBuilder modelBuilder, ITableSanitizer tableSanitizer)
        {
            // Add returns false for a type already seen, which also ends cycles between entities
            // that reference each other; a type without a TableAttribute is skipped together with
            // its properties.
            if (!processedTypes.Add(entityType) || entityType.GetCustomAttribute<TableAttribute>() == null)
            {
                return;
            }

            SanitizeTable(entityType, modelBuilder, tableSanitizer);

            // Recursively process related entities of current entity type
            foreach (var navigationProperty in entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // For a generic property type the first type argument is followed, e.g.
                // ICollection<Order> leads to Order and int? leads to int, which has no
                // TableAttribute and stops there.
                if (navigationProperty.PropertyType.IsGenericType)
                {
                    var relatedEntityType = navigationProperty.PropertyType.GetGenericArguments().First();
                    ProcessEntityType(relatedEntityType, processedTypes, modelBuilder, tableSanitizer);
                }
                else
                {
                    ProcessEntityType(navigationProperty.PropertyType, processedTypes, modelBuilder, tableSanitizer);
                }
            }
        }

        private static void SanitizeTable(Type type, ModelBuilder modelBuilder, ITableSanitizer tableSanitizer)
        {
            // The entity type is only known at run time, so the generic SanitizeSpecificTable is
            // closed over it by reflection in order to call Entity<TEntity>().
            typeof(DBContextExtensions)
                .GetMethod(nameof(SanitizeSpecificTable), BindingFlags.NonPublic | BindingFlags.Static)!
                .MakeGenericMethod(type)
                .Invoke(null, [modelBuilder, tableSanitizer]);
        }

        private static void SanitizeSpecificTable<TEntity>(ModelBuilder modelBuilder, ITableSanitizer tableSanitizer)
            where TEntity : class
        {
            var entityBuilder = modelBuilder.Entity<TEntity>();

            var attr = typeof(TEntity).GetCustomAttribute<TableAttribute>();
            // The sanitizer receives the name and schema from the attribute and returns the
            // descriptor whose values are mapped.
            var table = tableSanitizer.SanitizeTable(new TableDescriptor(attr));

            entityBuilder.ToTable(table.Name, table.Schema);
        }

        public static void HasDefaultSanitizedSchema(this ModelBuilder modelBuilder, string schemaName)
        {
            var tableSanitizer = CollectorDbConfiguration.GetProviderConfiguration().GetTableSanitizer();
            if (tableSanitizer != null)
            {
                schemaName = tableSanitizer.SanitizeSchema(schemaName);
            }

            // A null schema, whether passed in or returned by the sanitizer, leaves no default
            // schema set.
            if (schemaName != null)
            {
                modelBuilder.HasDefaultSchema(schemaName);
            }
        }

        public static int ExecuteSql(this DbContext context, FormattableString sql)
        {
            SingleWriterSemaphore.WaitByContext(context);

            try
            {
                return context.Database.ExecuteSql(sql);
            }
            finally
            {
                // Released with byTransaction false, so if the context took the gate inside a
                // transaction, the gate stays held for that transaction.
                SingleWriterSemaphore.ReleaseByContext(context, false);
            }
        }

        public static int ExecuteSqlRaw(this DbContext context, string sql, params object[] parameters)
        {
            SingleWriterSemaphore.WaitByContext(context);

            try
            {
                return context.Database.ExecuteSqlRaw(sql, parameters);
            }
            finally
            {
                SingleWriterSemaphore.ReleaseByContext(context, false);
            }
        }
    }
}
