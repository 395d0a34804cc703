// Stand-in for the paid bulk-operations library (Z.EntityFramework.Extensions.EFCore / Z.BulkOperations), which is not served.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Storage;
using Z.BulkOperations;

namespace Microsoft.EntityFrameworkCore
{
    /// <summary>
    /// The library's bulk operations, done through EF Core: merges by key through the change tracker (entities
    /// the merge attached are detached again), deletes and updates as set-based statements, inserts as batched
    /// parameterised INSERT statements.
    /// </summary>
    public static class BulkOperationExtensions
    {
        /// <summary>
        /// PostgreSQL takes at most 65535 parameters in one statement.
        /// </summary>
        private const int MaxParametersPerStatement = 30000;

        /// <summary>
        /// The real library merges the whole list in one server-side operation without the change
        /// tracker. This stub looks up each entity with FindAsync and saves it through the change
        /// tracker.
        /// </summary>
        public static Task BulkMergeAsync<T>(this DbContext context, IEnumerable<T> entities, CancellationToken cancellationToken = default)
            where T : class
            => context.BulkMergeAsync(entities, null, cancellationToken);

        /// <summary>
        /// Inserts the entities whose key is not stored yet and updates the others. Entities may be of
        /// different mapped types when T is a base type.
        /// </summary>
        public static async Task BulkMergeAsync<T>(this DbContext context, IEnumerable<T> entities, Action<BulkOperation<T>> options, CancellationToken cancellationToken = default)
            where T : class
        {
            var operation = new BulkOperation<T>();
            options?.Invoke(operation);

            var trackedBefore = context.ChangeTracker.Entries().Select(e => e.Entity).ToHashSet(ReferenceEqualityComparer.Instance);
            var keys = new HashSet<string>();
            try
            {
                foreach (object entity in entities)
                {
                    var entityType = context.Model.FindEntityType(entity.GetType())
                        ?? throw new InvalidOperationException($"Type {entity.GetType()} is not an entity type of {context.GetType().Name}.");
                    var keyValues = entityType.FindPrimaryKey()!.Properties.Select(p => p.GetGetter().GetClrValue(entity)).ToArray();

                    if (!keys.Add(entityType.Name + "|" + string.Join("|", keyValues)) && !operation.AllowDuplicateKeys)
                    {
                        throw new InvalidOperationException($"The merge source holds the key ({string.Join(", ", keyValues)}) of {entityType.DisplayName()} more than once.");
                    }

                    var stored = await context.FindAsync(entity.GetType(), keyValues, cancellationToken);
                    if (stored == null)
                    {
                        context.Add(entity);
                    }
                    else if (!ReferenceEquals(stored, entity))
                    {
                        context.Entry(stored).CurrentValues.SetValues(entity);
                    }
                }

                await context.SaveChangesAsync(cancellationToken);
            }
            finally
            {
                foreach (var entry in context.ChangeTracker.Entries().Where(e => !trackedBefore.Contains(e.Entity)).ToList())
                {
                    entry.State = EntityState.Detached;
                }
            }
        }

        public static Task SingleMergeAsync<T>(this DbSet<T> dbSet, T entity, CancellationToken cancellationToken = default)
            where T : class
            => dbSet.GetService<ICurrentDbContext>().Context.BulkMergeAsync(new[] { entity }, null, cancellationToken);

        /// <summary>
        /// Deletes the stored rows with the keys of the given entities, in the database and apart from the
        /// change tracker.
        /// </summary>
        public static async Task BulkDeleteAsync<T>(this DbContext context, IEnumerable<T> entities, CancellationToken cancellationToken = default)
            where T : class
        {
            var keyProperties = context.Model.FindEntityType(typeof(T))!.FindPrimaryKey()!.Properties;
            var parameter = Expression.Parameter(typeof(T), "e");
            // The real library deletes the list in one bulk operation. This stub sends one DELETE
            // statement per entity.
            foreach (var entity in entities)
            {
                var condition = keyProperties
                    .Select(p => (Expression)Expression.Equal(
                        Expression.Property(parameter, p.PropertyInfo!),
                        Expression.Constant(p.GetGetter().GetClrValue(entity), p.ClrType)))
                    .Aggregate(Expression.AndAlso);
                await context.Set<T>().Where(Expression.Lambda<Func<T, bool>>(condition, parameter)).ExecuteDeleteAsync(cancellationToken);
            }
        }

        public static Task<int> DeleteFromQueryAsync<T>(this IQueryable<T> query, CancellationToken cancellationToken = default)
            where T : class
            => query.ExecuteDeleteAsync(cancellationToken);

        /// <summary>
        /// Sets, in every row of the query, the properties that the factory's object initializer assigns. A value
        /// that does not depend on the row is computed once here, as the library does.
        /// </summary>
        public static Task<int> UpdateFromQueryAsync<T>(this IQueryable<T> query, Expression<Func<T, T>> updateFactory, CancellationToken cancellationToken = default)
            where T : class
        {
            var parameter = updateFactory.Parameters[0];
            var bindings = ((MemberInitExpression)updateFactory.Body).Bindings.Cast<MemberAssignment>().ToList();
            // SetProperty(property, value expression): the overload whose value is an expression over the row.
            var setProperty = typeof(UpdateSettersBuilder<T>).GetMethods()
                .Single(m => m.Name == "SetProperty" && m.GetParameters()[1].ParameterType.IsGenericType
                    && m.GetParameters()[1].ParameterType.GetGenericTypeDefinition() == typeof(Expression<>));
            return query.ExecuteUpdateAsync(setters =>
            {
                foreach (var binding in bindings)
                {
                    var property = typeof(T).GetProperty(binding.Member.Name)!;
                    setProperty.MakeGenericMethod(property.PropertyType).Invoke(setters, new object[]
                    {
                        Expression.Lambda(Expression.Property(parameter, property), parameter),
                        Expression.Lambda(UsesParameter.Of(binding.Expression, parameter)
                            ? binding.Expression
                            : Expression.Constant(Expression.Lambda(binding.Expression).Compile().DynamicInvoke(), binding.Expression.Type), parameter)
                    });
                }
            }, cancellationToken);
        }

        /// <summary>
        /// Inserts the entities with batched INSERT statements into the table the entity type is mapped to, or
        /// into the destination table and schema that the options name.
        /// </summary>
        public static async Task BulkInsertOptimizedAsync<T>(this DbSet<T> dbSet, IEnumerable<T> entities, Action<BulkOperation<T>> options)
            where T : class
        {
            var context = dbSet.GetService<ICurrentDbContext>().Context;
            var operation = new BulkOperation<T>();
            options?.Invoke(operation);

            var entityType = context.Model.FindEntityType(typeof(T))!;
            var properties = entityType.GetProperties().Where(p => !p.IsShadowProperty()).ToList();
            var sql = context.GetService<ISqlGenerationHelper>();
            var table = sql.DelimitIdentifier(operation.DestinationTableName ?? entityType.GetTableName()!,
                operation.DestinationSchemaName ?? entityType.GetSchema());
            var columns = string.Join(", ", properties.Select(p => sql.DelimitIdentifier(p.GetColumnName())));
            var rowsPerStatement = Math.Max(1, MaxParametersPerStatement / Math.Max(1, properties.Count));

            var connection = context.Database.GetDbConnection();
            var opened = connection.State != ConnectionState.Open;
            if (opened)
            {
                await connection.OpenAsync();
            }
            try
            {
                foreach (var chunk in entities.Chunk(rowsPerStatement))
                {
                    await using var command = connection.CreateCommand();
                    command.Transaction = context.Database.CurrentTransaction?.GetDbTransaction();
                    command.CommandTimeout = context.Database.GetCommandTimeout() ?? command.CommandTimeout;
                    var text = new StringBuilder($"INSERT INTO {table} ({columns}) VALUES ");
                    for (var row = 0; row < chunk.Length; row++)
                    {
                        text.Append(row == 0 ? "(" : ", (");
                        for (var column = 0; column < properties.Count; column++)
                        {
                            var name = $"p{row}_{column}";
                            command.Parameters.Add(properties[column].GetRelationalTypeMapping()
                                .CreateParameter(command, name, properties[column].GetGetter().GetClrValue(chunk[row]), properties[column].IsNullable));
                            text.Append(column == 0 ? "" : ", ").Append(sql.GenerateParameterNamePlaceholder(name));
                        }
                        text.Append(')');
                    }
                    command.CommandText = text.ToString();
                    await command.ExecuteNonQueryAsync();
                }
            }
            finally
            {
                if (opened)
                {
                    await connection.CloseAsync();
                }
            }
        }

        private sealed class UsesParameter : ExpressionVisitor
        {
            private readonly ParameterExpression _parameter;
            private bool _found;

            private UsesParameter(ParameterExpression parameter) => _parameter = parameter;

            public static bool Of(Expression expression, ParameterExpression parameter)
            {
                var visitor = new UsesParameter(parameter);
                visitor.Visit(expression);
                return visitor._found;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                _found |= node == _parameter;
                return node;
            }
        }
    }
}
