/*
 * Extends the reporter EF Core context in three ways. It manages per-context dynamic tables in
 * RestSchema, each named after a data-set type plus a GUID suffix and filled by a stored procedure
 * named in an attribute on that type. It maps the keys and city relationships of backup server and
 * repository locations. It reads keyless result rows from stored procedures or ad hoc SQL without
 * change tracking. SetDynamicContextUid must be called before any per-type dynamic-table method,
 * because every table name is built from that Guid. CreateDynamicTableAsync must precede
 * FillDynamicTableAsync, which hands the table's full name to the procedure.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities.DynamicRest;
using Cyleno.Reporter.Entities.DynamicRest.Models.Interfaces;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;
using Cyleno.Reporter.Entities.KeylessRawModels;
using Cyleno.Reporter.Entities.KeylessRawModels.Billing;
using Cyleno.Reporter.Entities.KeylessRawModels.CapacityPlanning;
using Cyleno.Reporter.Entities.Monitor.Alarms;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.Bv;
using Cyleno.Reporter.Entities.Monitor.CaldeRex;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.Reporter.GeoData;

namespace Cyleno.Reporter.Entities;

public partial class ReporterDbContext
{
   #region Dynamic Model

   /// <summary>
   /// HINT! The DynamicContextUid is used as a table name postfix
   /// </summary>
   public ReporterDbContext SetDynamicContextUid(Guid dynamicContextUid)
   {
      // Returns the same context so calls can be chained, as in
      // SetDynamicContextUid(uid).CreateAndFillDynamicTableAsync<T>(). Changing the Guid later
      // makes the same T resolve to a different table.
      DynamicContextUid = dynamicContextUid;
      return this;
   }


   /// <summary>
   /// Runs the two steps in sequence, so a failing create stops the fill. The parameter returned by
   /// CreateDynamicTableAsync is not reused here because FillDynamicTableAsync builds its own.
   /// </summary>
   public async Task CreateAndFillDynamicTableAsync<T>(params IProcedureParameter[] procedureParameters)
      where T : IDynamicDataSet
   {
      await CreateDynamicTableAsync<T>();
      await FillDynamicTableAsync<T>(procedureParameters);
   }

   public async Task<IProcedureParameter> CreateDynamicTableAsync<T>() where T : IDynamicDataSet
   {
      var tableFullName = GetTableFullName<T>();
      // The table name is composed from RestSchema, the type name and the context Guid before the
      // generator builds the CREATE statement around it.
      var createTableStatement = SqlStatementGenerator.CreateTableSqlStatement<T>(tableFullName);
      await Database.ExecuteSqlRawAsync(createTableStatement);
      // The returned parameter carries the new table's full name, so callers can pass it to other
      // procedures that read the table.
      return CreateProcedureParameter<T>();
   }

   /// <summary>
   /// The context of the dynamic table is determined by the UID. HINT! See <see cref="SetDynamicContextUid"/>
   /// </summary>
   /// <param name="procedureParameters">For the dynamic table will be added the context name as the ending</param>
   public async Task FillDynamicTableAsync<T>(params IProcedureParameter[] procedureParameters)
      where T : IDynamicDataSet
   {
      // Throws NotSupportedException before any SQL runs when T carries no
      // RelatedStoredProcedureAttribute.
      var relatedStoredProcedureAttribute = GetRelatedStoredProcedureAttribute<T>();

      // Copies the params array, so the caller's array is left unchanged. With no arguments the
      // list starts empty and the procedure receives only the table parameter.
      var procedureList = procedureParameters.ToList();
      // The table-name parameter is always appended after the caller's parameters.
      procedureList.Add(CreateProcedureParameter<T>());

      await this.InvokeStoredProcedureAsync(
         relatedStoredProcedureAttribute.StoredProcedureName,
         procedureList);
   }
   public async Task DropDynamicTableAsync<T>() where T : IDynamicDataSet
   {
      var tableFullName = GetTableFullName<T>();
      await DropDynamicTableByNameAsync(tableFullName);
   }

   /// <summary>
   /// Each row returned by the generated query gives the Schema and TableName of one dynamic table
   /// in RestSchema. It is built anew on every access.
   /// </summary>
   protected IQueryable<DynamicTable> DynamicTables => DynamicTableSet.FromSqlRaw(SqlStatementGenerator.GetTableNamesSqlStatement(RestSchema));

   public async Task DropAllDynamicTablesAsync()
   {
      // Materializing the list first ends the query before any DROP runs on the same connection.
      // This method drops every table the query lists, not just the current context's, and it does
      // not need DynamicContextUid.
      var dynamicTables = await DynamicTables.ToArrayAsync();
      foreach (var dynamicTable in dynamicTables)
      {
         // Rebuilds the schema.table form that GetTableFullName produces, so both drop paths pass
         // the same name shape.
         await DropDynamicTableByNameAsync($"{dynamicTable.Schema}.{dynamicTable.TableName}");
      }
   }

   public async Task<bool> DynamicTableExists<T>(CancellationToken cancellationToken = default)
      where T : IDynamicDataSet
   {
      var tableFullName = GetTableFullName<T>();

      // The SQL in CheckTableExistsAsync returns one row in both branches, so the result here
      // holds a row rather than null.
      var result = await CheckTableExistsAsync(tableFullName, cancellationToken);

      return result.IsExists;
   }

   private string GetTableFullName<T>() where T : IDynamicDataSet
   {
      // An empty Guid would make every context share one table name, so the method refuses to
      // build it.
      if (DynamicContextUid == Guid.Empty)
      {
         throw new InvalidOperationException("'DynamicContextUid' is not set");
      }

      // The "N" format writes the Guid as 32 hex digits without hyphens. For a type named Sales
      // and Guid 0f8fad5b-d9cb-469f-a165-70867728950e this gives
      // "<RestSchema>.Sales_0f8fad5bd9cb469fa16570867728950e".
      return $"{RestSchema}.{typeof(T).Name}_{DynamicContextUid:N}";
   }

   private static RelatedStoredProcedureAttribute GetRelatedStoredProcedureAttribute<T>()
      where T : IDynamicDataSet
   {
      var dataSetType = typeof(T);

      // This overload also searches base types and throws AmbiguousMatchException if more than one
      // matching attribute is found. The "as" cast yields null when none is present.
      var relatedStoredProcedureAttribute = Attribute.GetCustomAttribute(
         dataSetType,
         typeof(RelatedStoredProcedureAttribute)) as RelatedStoredProcedureAttribute;

      if (relatedStoredProcedureAttribute == null)
      {
         throw new NotSupportedException(
            $"Dataset with name '{dataSetType.Name} is not associated with the stored procedure");
      }

      if (string.IsNullOrWhiteSpace(relatedStoredProcedureAttribute.StoredProcedureName))
      {
         throw new NotSupportedException(
            $"The procedure name cannot be empty");
      }

      if (string.IsNullOrWhiteSpace(relatedStoredProcedureAttribute.StoredProcedureName))
      {
         throw new NotSupportedException(
            $"The parameter name cannot be empty");
      }

      return relatedStoredProcedureAttribute;
   }

   private IProcedureParameter CreateProcedureParameter<T>()
      where T : IDynamicDataSet
   {
      // Validation runs before the name is built, so a type without the attribute fails with
      // NotSupportedException even when the Guid is set.
      var relatedStoredProcedureAttribute = GetRelatedStoredProcedureAttribute<T>();

      var tableFullName = GetTableFullName<T>();

      // Prefixes the attribute's ParameterName with "@" and sends the full table name as a string
      // value.
      return new ProcedureParameter(
         $"@{relatedStoredProcedureAttribute.ParameterName}",
         DbType.String,
         tableFullName);
   }

   private async Task DropDynamicTableByNameAsync(string tableFullName)
   {
      // Shared by the per-type and drop-all paths, so both go through the same generated DROP
      // statement.
      var dropTableStatement = SqlStatementGenerator.DropTableSqlStatement(tableFullName);
      await Database.ExecuteSqlRawAsync(dropTableStatement);
   }

   #endregion Dynamic Model

   public virtual DbSet<Cities> Cities { get; set; }
   public virtual DbSet<BackupServerLocation> BackupServerLocations { get; set; }
   public virtual DbSet<RepositoryLocation> RepositoryLocations { get; set; }

   /// <summary>
   /// Cities is keyed by Id. Each location row points at one city through CityId, which gives
   /// Cities the BackupServerLocations and RepositoryLocations collections.
   /// </summary>
   private static void GeoDataEntitiesConfigure(ModelBuilder modelBuilder)
   {
      modelBuilder.Entity<Cities>(entity =>
      {
         entity.HasKey(c => c.Id);
      });


      modelBuilder.Entity<BackupServerLocation>(entity =>
      {
         // The composite key allows one backup server in several cities but only one row per
         // server and city pair.
         entity.HasKey(bsl => new { bsl.BackupServerId, bsl.CityId }); // Composite keys
         entity.HasOne(bsl => bsl.City)
            .WithMany(c => c.BackupServerLocations)
            .HasForeignKey(bsl => bsl.CityId)
            .HasPrincipalKey(c => c.Id);
         // Stores BackupServerId in the database as a long, converting from the property's CLR
         // type.
         entity.Property(p => p.BackupServerId).HasConversion<long>();
      });

      modelBuilder.Entity<RepositoryLocation>(entity =>
      {
         // The three-part key allows one row per server, repository and city combination.
         entity.HasKey(rl => new { rl.BackupServerId, rl.RepositoryUid, rl.CityId }); // Composite keys
         entity.HasOne(rl => rl.City)
            .WithMany(c => c.RepositoryLocations)
            .HasForeignKey(rl => rl.CityId)
            .HasPrincipalKey(c => c.Id);
         entity.Property(p => p.BackupServerId).HasConversion<long>();
      });
   }

   /// <summary>
   /// These sets are private, so the result rows are reachable only through the query methods
   /// below.
   /// </summary>
   private DbSet<VisibleInfrastructure> VisibleInfrastructures { get; set; }
   private DbSet<DatabaseCollationInfo> DatabaseCollationModel { get; set; }
   private DbSet<DatabaseUtcNow> DatabaseUtcModel { get; set; }
   private DbSet<TableExists> TableExistsModel { get; set; }
   private DbSet<HostCost> HostCostModel { get; set; }
   private DbSet<DatastoreCost> DataSourceCostModel { get; set; }
   private DbSet<RepositoryCostMultipliers> RepositoryCostMultiplierModel { get; set; }
   private DbSet<DatastoreCostMultipliers> DatastoreCostMultiplierModel { get; set; }
   private DbSet<ExtentCostMultipliers> ExtentCostMultiplierModel { get; set; }
   private DbSet<ViTreeEntity> ViTreeModel { get; set; }
   private DbSet<BvTreeEntity> BvTreeModel { get; set; }
   private DbSet<CpVmEntity> CpVmModel { get; set; }
   private DbSet<CpHostEntity> CpHostModel { get; set; }
   private DbSet<CpStorageEntity> CpStorageModel { get; set; }

   /// <summary>
   /// Keyless types cannot be tracked, inserted or updated. They are only materialized from
   /// FromSqlRaw results.
   /// </summary>
   private void KeylessRawModels(ModelBuilder modelBuilder)
   {
      modelBuilder.Entity<DatabaseCollationInfo>().HasNoKey();
      modelBuilder.Entity<DatabaseUtcNow>().HasNoKey();
      modelBuilder.Entity<TableExists>().HasNoKey();
      modelBuilder.Entity<HostCost>().HasNoKey();
      modelBuilder.Entity<DatastoreCost>().HasNoKey();
      modelBuilder.Entity<RepositoryCostMultipliers>().HasNoKey();
      modelBuilder.Entity<DatastoreCostMultipliers>().HasNoKey();
      modelBuilder.Entity<ExtentCostMultipliers>().HasNoKey();
      modelBuilder.Entity<ViTreeEntity>().HasNoKey();
      modelBuilder.Entity<BvTreeEntity>().HasNoKey();
      modelBuilder.Entity<CpVmEntity>().HasNoKey();
      modelBuilder.Entity<CpHostEntity>().HasNoKey();
      modelBuilder.Entity<CpStorageEntity>().HasNoKey();
   }

   public async Task<VisibleInfrastructure[]> GetVisibleInfrastructures(long? filterByVbrEntityId, CancellationToken cancellationToken)
   {
      // FromSqlRaw turns the {0} placeholder into a database parameter instead of splicing the
      // value into the text.
      var sql = "exec [reporter].[GetVisibleInfrastructuresV2] @entityId = {0}";
      return await VisibleInfrastructures
         .FromSqlRaw(sql, filterByVbrEntityId)
         .AsNoTracking()
         .ToArrayAsync(cancellationToken);
   }

   public DatabaseCollationInfo GetDatabaseCollationInfo()
   {
      // The current connection's database name is passed as a parameter to DATABASEPROPERTYEX.
      // First() throws if the query returns no row.
      var databaseName = Database.GetDbConnection().Database;
      return DatabaseCollationModel
         .FromSqlRaw("SELECT    ServerInfo        = @@VERSION,   ServerCollation   = SERVERPROPERTY('Collation'),   DatabaseCollation = DATABASEPROPERTYEX({0}, 'Collation')", databaseName)
         .AsNoTracking()
         .First();
   }

   public async Task<DatabaseUtcNow> GetDatabaseUtcNow(CancellationToken cancellationToken = default)
   {
      // FirstOrDefaultAsync returns null if the query yields no row.
      return await DatabaseUtcModel
                     .FromSqlRaw(@"SELECT DbUtcNow = GETUTCDATE()")
                     .AsNoTracking()
                     .FirstOrDefaultAsync(cancellationToken);
   }

   public async Task<TableExists> CheckTableExistsAsync(string tableFullName, CancellationToken cancellationToken)
   {
      // Rejects null, empty or whitespace names before any SQL is sent.
      ArgumentException.ThrowIfNullOrWhiteSpace(tableFullName);

      // The doubled braces in the interpolated verbatim string leave a literal {0} for FromSqlRaw,
      // so one parameter serves all three uses. Both branches select exactly one row with a bit
      // flag.
      var result = await TableExistsModel
         .FromSqlRaw(@$"IF OBJECT_ID({{0}}) IS NOT NULL SELECT TableName = {{0}}, IsExists = CONVERT(bit, 1) ELSE SELECT TableName = {{0}}, IsExists = CONVERT(bit, 0)", tableFullName)
         .AsNoTracking()
         .ToArrayAsync(cancellationToken);

      // SingleOrDefault would throw if more than one row came back. A null result is possible only
      // if no row is returned.
      return result.SingleOrDefault();
   }

   public Task<HostCost[]> HostCostQuery(CancellationToken cancellationToken)
   {
      var sql = "exec [reportpack].[rsrp_Showback_Common_GetGridsData] @ReturnObj = {0}";
      // The collection expression builds the object[] of parameter values. This call differs from
      // DatastoreCostQuery only in the @ReturnObj value and the row type mapped.
      return ExecuteSqlQuery<HostCost>(sql, [1], cancellationToken);
   }

   public Task<DatastoreCost[]> DatastoreCostQuery(CancellationToken cancellationToken)
   {
      var sql = "exec [reportpack].[rsrp_Showback_Common_GetGridsData] @ReturnObj = {0}";
      return ExecuteSqlQuery<DatastoreCost>(sql, [2], cancellationToken);
   }

   public Task<RepositoryCostMultipliers[]> RepositoryCostMultiplierQuery(string scope, CancellationToken cancellationToken)
   {
      var sql = "exec [reportpack].[rp_Backup_GetRepositoryFactor] @Scope = {0}";
      return ExecuteSqlQuery<RepositoryCostMultipliers>(sql, [scope], cancellationToken);
   }

   public Task<DatastoreCostMultipliers[]> DatastoreCostMultiplierQuery(CancellationToken cancellationToken)
   {
      var sql = "exec [reportpack].[rp_Backup_GetRepositoryFactorReplica]";
      // An empty array is passed because the procedure call has no placeholders.
      return ExecuteSqlQuery<DatastoreCostMultipliers>(sql, [], cancellationToken);
   }

   public Task<ExtentCostMultipliers[]> ExtentCostMultiplierQuery(int repositoryId, bool includeArchiveCapacityTiers, CancellationToken cancellationToken)
   {
      var sql = "exec [reportpack].[rp_Backup_GetExtentFactor] @RepositoryId = {0}, @IncludeArchiveCapacityTiers = {1}";
      return ExecuteSqlQuery<ExtentCostMultipliers>(sql, [repositoryId, includeArchiveCapacityTiers], cancellationToken);
   }

   public Task<ViTreeEntity[]> GetViTreeEntities(int chainId, int? sessionId, string sid, string excludeMask, CancellationToken cancellationToken)
   {
      var sql = "exec [reporter].[GetUITree] @ChainID = {0}, @SessionID = {1}, @SID = {2}, @ObjectKeyExcludeMask = {3}";
      // Values bind to placeholders by position, so the array order must match {0} to {3}. The
      // nullable sessionId may be sent as null.
      return ExecuteSqlQuery<ViTreeEntity>(sql, [chainId, sessionId, sid, excludeMask], cancellationToken);
   }

   public Task<BvTreeEntity[]> GetBvTreeEntities(int sessionId, string sid, CancellationToken cancellationToken)
   {
      var sql = "exec [reporter].[bv_GetTree] @SessionId = {0}, @SID = {1}";
      return ExecuteSqlQuery<BvTreeEntity>(sql, [sessionId, sid], cancellationToken);
   }

   public Task<CpStorageEntity[]> GetCapacityPlanningStorages(int parentId, CancellationToken cancellationToken)
   {
      var sql = "exec [reportpack].[sp_CP_GetStorages] @ParentID = {0}";
      return ExecuteSqlQuery<CpStorageEntity>(sql, [parentId], cancellationToken);
   }

   public Task<CpHostEntity[]> GetCapacityPlanningHosts(int parentId, CancellationToken cancellationToken)
   {
      var sql = "exec [reportpack].[sp_CP_GetHosts] @ParentID = {0}";
      return ExecuteSqlQuery<CpHostEntity>(sql, [parentId], cancellationToken);
   }

   public Task<CpVmEntity[]> GetCapacityPlanningVm(int parentId, bool filterByParentId, CancellationToken cancellationToken)
   {
      var sql = "exec [reportpack].[sp_CP_GetVMs] @ParentID = {0}, @FilterByParentIDInfrastructure = {1}";
      return ExecuteSqlQuery<CpVmEntity>(sql, [parentId, filterByParentId], cancellationToken);
   }

   /// <summary>
   /// Set&lt;T&gt;() requires T to be part of the model, which the keyless registrations above
   /// provide for each type this helper is used with. AsNoTracking keeps the rows out of the change
   /// tracker.
   /// </summary>
   private Task<T[]> ExecuteSqlQuery<T>(string sqlQueryTemplate, object[] sqlQueryParameters, CancellationToken cancellationToken) where T : class
   {
      return Set<T>()
         .FromSqlRaw(sqlQueryTemplate, sqlQueryParameters)
         .AsNoTracking()
         .ToArrayAsync(cancellationToken);
   }

   /// <summary>
   /// Unlike the private raw-result sets, these sets are public and virtual. Callers query them
   /// directly with LINQ, and derived contexts can override them.
   /// </summary>
   public virtual DbSet<AssignAlarm> AssignAlarms { get; set; }
   public virtual DbSet<ExcludedAlarm> ExcludedAlarm { get; set; }

   public virtual DbSet<BusinessView> BusinessView { get; set; }
   public virtual DbSet<BusinessViewGroup> BusinessViewGroups { get; set; }

   public virtual DbSet<TriggeredAlarm> TriggeredAlarms { get; set; }
   public virtual DbSet<TriggeredSubAlarm> TriggeredSubAlarm { get; set; }
   public virtual DbSet<HistoryAdvTriggAlarm> HistoryAdvTriggAlarm { get; set; }

   public virtual DbSet<BpAgent> BpAgents { get; set; }
   public virtual DbSet<BpBackupServer> BpBackupServers { get; set; }
   public virtual DbSet<BpBestPracticeList> BpBestPracticeTemplate { get; set; }
   public virtual DbSet<BpBestPracticeStatus> BpBestPractice { get; set; }

   public virtual DbSet<BpServerStates> BpServerStates { get; set; }
   public virtual DbSet<VwVirtualCenter> CaldeRexVirtualCenters { get; set; }
   public virtual DbSet<TechInfrastructure> TechInfrastructure { get; set; }
   public virtual DbSet<VwVirtualMachine> VwVirtualMachines { get; set; }
   public virtual DbSet<VwCluster> VwClusters { get; set; }
   public virtual DbSet<VwDatastore> VwDatastores { get; set; }
   public virtual DbSet<VwEsx> VwEsx { get; set; }
   public virtual DbSet<VwEsxSensor> VwEsxSensors { get; set; }
   public virtual DbSet<VwResourcePool> VwResourcePools { get; set; }
   public virtual DbSet<VwDatastoreCluster> VwDatastoreClusters { get; set; }
   public virtual DbSet<VwVirtualApp> VwVirtualApps { get; set; }

   public virtual DbSet<VwVcVcdLink> VwVcVcdLink { get; set; }

   public virtual DbSet<BpEnterpriseManager> BpEnterpriseManager { get; set; }
}
