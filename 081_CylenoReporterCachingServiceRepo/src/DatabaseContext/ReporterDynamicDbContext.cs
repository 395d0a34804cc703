/*
 * Reads and bulk-writes entity tables in the "tmp" PostgreSQL schema when the entity type is known
 * only at run time. Each public method takes a Type, closes a cached private generic method over
 * it with MakeGenericMethod, and invokes it on this context with the fixed schema. Reads run
 * "select * from tmp.<table>" through FromSqlRaw, optionally applying a SortAndFindQuery. Writes
 * use a bulk insert that a per-instance semaphore limits to one at a time. Both dispose paths free
 * that semaphore before disposing the base context.
 */
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.CachingService.Repository.Extensions;
using Cyleno.Reporter.ReportEntities;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Extensions;
using Z.BulkOperations;

namespace Cyleno.Reporter.CachingService.Repository.DatabaseContext;

public class ReporterDynamicDbContext : ReportsEntityContext
{
#pragma warning disable S1660 // "sealed" already checked
    /// <summary>
    /// The constructor overwrites this default, so callers see the options the context was built
    /// with.
    /// </summary>
    public DbContextOptions Options { get; } = new DbContextOptionsBuilder().UseNpgsql().Options;
    private const string Schema = "tmp";
    /// <summary>
    /// With an initial and maximum count of 1, at most one WriteToTable bulk insert runs at a time
    /// on this instance.
    /// </summary>
    private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

    public ReporterDynamicDbContext(DbContextOptions options) : base(options)
    {
        Options = options;
    }

    public override void Dispose()
    {
        _semaphore.Dispose();
        base.Dispose();
    }
    public override ValueTask DisposeAsync()
    {
        _semaphore.Dispose();
        return base.DisposeAsync();
    }

    #region DATA_CONSISTENCY_AND_RELATIONS

    /// <summary>
    /// Example: QueryTable(typeof(Foo), "bar") invokes SelectFromTable&lt;Foo&gt;("tmp", "bar"),
    /// which gives an IQueryable&lt;Foo&gt; over select * from tmp.bar.
    /// </summary>
    public IQueryable QueryTable(Type entityType, string tableName) =>
        (IQueryable)
        SelectFromTableMethod.MakeGenericMethod(entityType).Invoke(this, [Schema, tableName])!;

    public IAsyncEnumerable<object> QueryTableAsync(Type entityType, string tableName, SortAndFindQuery query)
        => (IAsyncEnumerable<object>)
           SelectFromTableWithQueryMethod.MakeGenericMethod(entityType).Invoke(this, [Schema, tableName, query])!;


    /// <summary>
    /// Every item must be an instance of entityType. The lazy Cast throws only when the bulk insert
    /// enumerates it, and that exception faults the returned Task.
    /// </summary>
    public Task WriteAsync(IEnumerable<object> entities, Type entityType, string tableName)
        => (Task)WriteToTableMethod.MakeGenericMethod(entityType).Invoke(this, [entities, Schema, tableName])!;

    #region

    /// <summary>
    /// Resolved once, when the type is initialized. If a target method's name or parameter types
    /// change, the lookup throws and the type becomes unusable.
    /// </summary>
    private static readonly MethodInfo SelectFromTableMethod = typeof(ReporterDynamicDbContext).GetMethod(
            nameof(SelectFromTable),
            BindingFlags.Instance | BindingFlags.NonPublic, [typeof(string), typeof(string)])
        ?? throw new InvalidOperationException("Method \"SelectFromTable\" not found.");

    private static readonly MethodInfo SelectFromTableWithQueryMethod = typeof(ReporterDynamicDbContext).GetMethod(
            nameof(SelectFromTableWithQuery),
            BindingFlags.Instance | BindingFlags.NonPublic, [typeof(string), typeof(string), typeof(SortAndFindQuery)])
        ?? throw new InvalidOperationException("Method \"SelectFromTableWithQuery\" not found.");

    private static readonly MethodInfo WriteToTableMethod = typeof(ReporterDynamicDbContext).GetMethod(
            nameof(WriteToTable),
            BindingFlags.Instance | BindingFlags.NonPublic,
            [typeof(IEnumerable<object>), typeof(string), typeof(string)])
        ?? throw new InvalidOperationException("Method \"WriteToTable\" not found.");
#pragma warning restore S1660

    #endregion

    #endregion

    #region CONFIGURATIONS

    protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
    {
        base.ConfigureConventions(configurationBuilder);
        configurationBuilder.Configure();
    }

    #endregion

    private IQueryable<T> SelectFromTable<T>(string schema, string tableName) where T : class
    {
        // The table name goes into the SQL as given, so it must name a table in that schema whose
        // columns match T's mapping.
        string sql = "select * from " + schema + "." + tableName;
        return Set<T>().FromSqlRaw(sql);
    }

    private IAsyncEnumerable<object> SelectFromTableWithQuery<T>(string schema, string tableName,
        SortAndFindQuery query)
        where T : class
    {
        string sql = "select * from " + schema + "." + tableName;

        // ApplyQueryWithSelect with true returns an object projection (IQueryable<object>).
        return Set<T>().FromSqlRaw(sql).ApplyQueryWithSelect<T>(query, true).AsAsyncEnumerable();
    }

    private async Task WriteToTable<T>(IEnumerable<object> entities, string schema, string tableName) where T : class
    {
        var data = entities.Cast<T>();
        var dbSet = Set<T>();
        await _semaphore.WaitAsync();
        try
        {
            await dbSet.BulkInsertOptimizedAsync(data, opt =>
            {
                opt.DestinationSchemaName = schema;
                opt.DestinationTableName = tableName;
            });
        }
        finally
        {
            // Released in finally so that a failed insert does not block later writes.
            _semaphore.Release();
        }
    }
}
