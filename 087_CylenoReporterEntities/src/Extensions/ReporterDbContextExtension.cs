using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Data;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Newtonsoft.Json;
using Cyleno.Reporter.Entities.Common;

namespace Cyleno.Reporter.Entities.Extensions;

/// <summary>
/// Extensions for EF DB Context.
/// </summary>
public static class ReporterDbContextExtension
{
    /// <summary>
    /// Detached and Deleted entities go to Add, and Modified ones go to Update. Unchanged entities
    /// are left alone. An entity already in the Added state throws.
    /// </summary>
    public static void AddOrUpdate<TEntity>(this ReporterDbContext context, TEntity entity) where TEntity : class
    {
        var state = context.Entry(entity).State;

        switch (state)
        {
            case EntityState.Deleted:
            case EntityState.Detached :
                context.Add(entity);
                break;
            case EntityState.Modified :
                context.Update(entity);
                break;
            case EntityState.Unchanged:
                break;
            default:
                throw new InvalidOperationException($"Invalid entity entry state {context.Entry(entity).State}");
        }
    }

    /// <summary>
    /// Async twin of AddOrUpdate with the same state rules. Only the Add path is awaited.
    /// </summary>
    public static async Task AddOrUpdateAsync<TEntity>(this ReporterDbContext context, TEntity entity, CancellationToken cancel = default) where TEntity : class
    {
        var state = context.Entry(entity).State;
        switch (state)
        {
            case EntityState.Deleted:
            case EntityState.Detached :
                await context.AddAsync(entity, cancel);
                break;
            case EntityState.Modified :
                context.Update(entity);
                break;
            case EntityState.Unchanged:
                break;
            default:
                throw new InvalidOperationException($"Invalid entity entry state {context.Entry(entity).State}");
        }
    }

    /// <summary>
    /// Returns the first row of the set, or creates and saves one when the set is empty. createFunc
    /// runs only in the empty case.
    /// </summary>
    public static async Task<TEntity> GetOrAddSingleAsync<TEntity>(this DbSet<TEntity> dbSet, Func<TEntity> createFunc, CancellationToken cancel = default) where TEntity : class
    {
        // An existing row comes back untracked, so changes to it are not saved unless it is
        // attached.
        var ret = await dbSet.AsNoTracking().FirstOrDefaultAsync(cancel);
        if(ret is not null)
        {
            return ret;
        }
        
        ret = createFunc();
        await dbSet.AddAsync(ret, cancel);
        // SaveChangesAsync also saves every other pending change on the same context.
        await dbSet.GetDbContext().SaveChangesAsync(cancel);
        return ret;
    }

    /// <summary>
    /// The caller must dispose the result to turn IDENTITY_INSERT off and close the connection. SQL
    /// Server allows it ON for only one table per session.
    /// </summary>
    public static async Task<IAsyncDisposable> StartIdentityInsertAsync<TEntity>(this DbSet<TEntity> dbSet,
        CancellationToken cancel = default) where TEntity : class
    {
        var table = $"{dbSet.EntityType.GetSchema()}.{dbSet.EntityType.GetTableName()}";
        var context = dbSet.GetDbContext();

        // The connection is opened explicitly so that the session-scoped SET persists across later
        // commands. Otherwise EF could close and reopen the connection between them.
        await context.Database.OpenConnectionAsync(cancel);
        await context.Database.ExecuteSqlRawAsync(string.Format("SET IDENTITY_INSERT {0} {1};", table, "ON"), cancel);

        return new IdentityInsertFinisher(async () =>
        {
            // This reuses the cancel token captured at start. If that token is already cancelled,
            // this cleanup is cancelled too.
            await context.Database.ExecuteSqlRawAsync(string.Format("SET IDENTITY_INSERT {0} {1};", table, "OFF"), cancel);
            await context.Database.CloseConnectionAsync();
        });
    }

    private class IdentityInsertFinisher : IAsyncDisposable
    {
        private Func<Task> disposeAsyncAction;

        public IdentityInsertFinisher(Func<Task> disposeAsyncAction)
        {
            this.disposeAsyncAction = disposeAsyncAction;
        }

        public async ValueTask DisposeAsync()
        {
            await disposeAsyncAction();
        }
    }

    /// <summary>
    /// Resolves the DbContext that owns a DbSet through EF's internal service provider.
    /// </summary>
    public static DbContext GetDbContext(this IInfrastructure<IServiceProvider> provider)
    {
        return provider.GetService<ICurrentDbContext>().Context ??
               throw new InvalidOperationException("Failed to get CurrentDbContext");
    }

    /// <summary>
    /// Selects single value from <see cref="DbSet{TEntity}"/>, where string property <see cref="CommonSetting.Key"/> equals <paramref name="settingName"/>
    /// and deserializes it to <typeparamref name="T"/>.
    /// </summary>
    /// <remarks>
    /// Returns <see langword="default"/> if single value is not found, is <see langword="null"/> or exception is thrown during deserialization process.
    /// </remarks>
    /// <param name="dbSet"><see cref="DbSet{TEntity}"/> to get value from.</param>
    /// <param name="settingName"><see cref="CommonSetting.Key"/> that corresponds to searched single value.</param>
    /// <returns>Value that corresponds to <paramref name="settingName"/> or <see langword="default"/>.</returns>
    public static async Task<T> JsonTryGet<T>(this DbSet<CommonSetting> dbSet, string settingName, CancellationToken cancel = default)
    {
        var dbJson = await dbSet.AsNoTracking().FirstOrDefaultAsync(a => a.Key == settingName, cancel);
        return TryDeserializeJson<T>(dbJson?.Value);
    }

    /// <summary>
    /// Updates or creates (if does not exist) single value in <see cref="DbSet{TEntity}"/>.
    /// <br/>Begins database transaction to ensure atomicity.
    /// </summary>
    /// <remarks>
    /// Provided <paramref name="updateFunc"/> takes deserialized value as input and transforms it to another <typeparamref name="T"/>
    /// to take serialized form in <see cref="DbSet{TEntity}"/>.
    /// </remarks>
    /// <param name="dbSet"><see cref="DbSet{TEntity}"/> to get and set value in.</param>
    /// <param name="updateFunc">Delegate that takes <typeparamref name="T"/> and returns anything else to be saved into <see cref="DbSet{TEntity}"/> as <see cref="CommonSetting.Value"/>.</param>
    /// <param name="settingName">String to search single value in <see cref="DbSet{TEntity}"/>
    /// and to be used as <see cref="CommonSetting.Key"/> if such single value is not found.</param>
    /// <returns>Updated value.</returns>
    public static async Task<T> JsonAddOrUpdate<T>(
        this DbSet<CommonSetting> dbSet,
        Func<T, T> updateFunc,
        string settingName,
        CancellationToken cancel = default)
    {
        var dbContext = dbSet.GetDbContext();
        var strat = dbContext.Database.CreateExecutionStrategy();

        // The whole read-modify-write runs inside the execution strategy, so a retry repeats the
        // transaction from the start.
        return await strat.ExecuteAsync(async (c) =>
        {
            // RepeatableRead keeps the read row locked until commit, so concurrent updates of an
            // existing key are serialized.
            var transaction = await dbContext.Database.BeginTransactionAsync(IsolationLevel.RepeatableRead, cancel);

            try
            {
                // This is a tracked query, unlike JsonTryGet, so the Update below applies to this
                // instance.
                var dbJson = await dbSet.FirstOrDefaultAsync(a => a.Key == settingName, cancel);

                // updateFunc receives default when the key is missing, its value is empty, or the
                // JSON does not parse.
                var model = TryDeserializeJson<T>(dbJson?.Value);
                model = updateFunc(model);

                var json = SerializeJson(model);

                if (dbJson is not null)
                {
                    dbJson.Value = json;
                    dbSet.Update(dbJson);
                }
                else
                {
                    await dbSet.AddAsync(new CommonSetting
                    {
                        Key = settingName,
                        Value = json
                    }, cancel);
                }

                // Save comes before commit. If either throws, disposing the uncommitted
                // transaction discards the change.
                await dbContext.SaveChangesAsync(cancel);
                await transaction.CommitAsync(cancel);

                return model;
            }

            finally
            {
                if (transaction != null)
                {
                    await transaction.DisposeAsync();
                }
            }
        }, cancel);
    }
    /// <summary>
    /// Null or empty input returns default without parsing. Any parse exception also yields
    /// default.
    /// </summary>
    private static TRet TryDeserializeJson<TRet>(string json)
    {
        try
        {
            return string.IsNullOrEmpty(json)
                ? default
                : JsonConvert.DeserializeObject<TRet>(json, new JsonSerializerSettings
                {
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                });
        }
        catch (Exception)
        {
            return default;
        }
    }

    /// <summary>
    /// If serialization throws, an empty string is stored, and TryDeserializeJson later reads that
    /// back as default.
    /// </summary>
    private static string SerializeJson<TRet>(TRet model)
    {
        try
        {
            return JsonConvert.SerializeObject(model, typeof(TRet), new JsonSerializerSettings
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            });
        }
        catch (Exception)
        {
            return "";
        }
    }




    /// <summary>
    /// Runs all three statements in one transaction so that they share one connection and session.
    /// Without that, the IDENTITY_INSERT setting would not apply to SaveChangesAsync.
    /// </summary>
    public static async Task SaveChangesWithIdentityInsetAsync<TEntity>(
        this DbSet<TEntity> dbSet,
        CancellationToken cancellationToken) where TEntity : class
    {
        // Schema and table names are bracket-quoted here.
        var table = $"[{dbSet.EntityType.GetSchema()}].[{dbSet.EntityType.GetTableName()}]";

        var context  = dbSet.GetService<ICurrentDbContext>().Context;
        var strat = context.Database.CreateExecutionStrategy();

        await strat.ExecuteAsync(async () =>
        {
            var transaction = await context.Database.BeginTransactionAsync(cancellationToken);
            try
            {
                await transaction.CreateSavepointAsync("BeforeSaveCities", cancellationToken);

                await context.Database.ExecuteSqlRawAsync($"SET IDENTITY_INSERT {table} ON;", cancellationToken);
                await context.SaveChangesAsync(cancellationToken);
                await context.Database.ExecuteSqlRawAsync($"SET IDENTITY_INSERT {table} OFF;", cancellationToken);

                await transaction.CommitAsync(cancellationToken);
            }
            catch (Exception)
            {
                // Откат до начала операции
                await transaction.RollbackToSavepointAsync("BeforeSaveCities", cancellationToken);
                throw;
            }
            finally
            {
                if (transaction != null)
                {
                    await transaction.DisposeAsync();
                }
            }
        });
    }
}
