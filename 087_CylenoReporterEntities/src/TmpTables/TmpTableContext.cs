/*
 * Loads a sequence of entities of type T into a SQL Server temporary table and exposes that table
 * as a queryable set of T. The table layout comes from the Entity Framework model for T: one
 * column per mapped property, with its column name, store type and nullability. CreateTable must
 * run before Table(). It opens the context's connection and leaves it open on success, because a
 * #-prefixed temporary table exists only for the session that created it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Cyleno.Reporter.Shared;

namespace Cyleno.Reporter.Entities.TmpTables
{
    public class TmpTableContext<T> : IDisposable where T : class
    {
        private DbContext _context;
        private string _primaryKeyProperty;
        private readonly Microsoft.EntityFrameworkCore.Storage.ISqlGenerationHelper _sqlGenerator;
        private readonly Microsoft.EntityFrameworkCore.Metadata.IEntityType _entity;

        /// <summary>
        /// Throws InvalidOperationException if T is not an entity in the context's model;
        /// primaryKeyProperty is compared with column names, not property names.
        /// </summary>
        public TmpTableContext(DbContext context, string primaryKeyProperty)
        {
            _context = context;
            _primaryKeyProperty = primaryKeyProperty;

            _sqlGenerator = _context.GetService<Microsoft.EntityFrameworkCore.Storage.ISqlGenerationHelper>();
            _entity = _context.Model.FindEntityType(typeof(T)) ?? throw new InvalidOperationException($"Entity {typeof(T).Name} does not exist.");

            // A new Guid for each instance keeps table names apart, so two instances for the same
            // T do not collide.
            Id = Guid.NewGuid();
        }

        public Guid Id { get; }
        /// <summary>
        /// For an entity named Order this yields #Order_ followed by the 32 hex digits of Id
        /// (format N has no dashes), delimited by the provider's helper.
        /// </summary>
        public string TableName => _sqlGenerator.DelimitIdentifier($"#{typeof(T).Name}_{Id:N}");
        public IQueryable<T> Table() => _context.Set<T>().FromSqlRaw(MakeSelectStatement());

        public async Task CreateTable(IEnumerable<T> data, CancellationToken cancellationToken = default)
        {
            var (statement, columns) = GetCreateTableStatement();
            await _context.Database.OpenConnectionAsync(cancellationToken);
            try
            {
                await _context.Database.ExecuteSqlRawAsync(statement, cancellationToken);

                var connection = (SqlConnection)_context.Database.GetDbConnection();
                using var bulkCopy = new SqlBulkCopy(connection) { DestinationTableName = TableName };
                for (var i = 0; i < columns.Length; i++)
                {
                    // Columns are mapped by ordinal, so GetCreateTableStatement and ToDataTable
                    // must walk _entity.GetProperties() in the same order.
                    bulkCopy.ColumnMappings.Add(i, columns[i]);
                }
                var dataTable = ToDataTable(data, cancellationToken);
                await bulkCopy.WriteToServerAsync(dataTable, cancellationToken);
            }
            catch
            {
                // On failure the connection is closed, which also ends the session holding any
                // temporary table already created; on success it stays open.
                await _context.Database.CloseConnectionAsync();
                throw;
            }
        }

        private (string statement, string[] columns) GetCreateTableStatement()
        {
            var columnsStatement = new StringBuilder();
            var columns = new List<string>();
            var prKeyColumn = string.Empty;
            foreach (var prop in _entity.GetProperties())
            {
                var columnName = _sqlGenerator.DelimitIdentifier(prop.GetColumnName());
                var type = prop.GetColumnType();
                var nullable = prop.IsNullable ? "NULL" : "NOT NULL";

                // Only the first column whose name matches primaryKeyProperty, ignoring case,
                // becomes the key; with no match the table gets no primary key.
                if (string.IsNullOrEmpty(prKeyColumn) && string.Equals(_primaryKeyProperty, prop.GetColumnName(), StringComparison.OrdinalIgnoreCase))
                {
                    prKeyColumn = columnName;
                }

                // Each column line ends with a comma, so the PRIMARY KEY clause can follow the
                // last column directly.
                columnsStatement.AppendJoin(" ", columnName, type, nullable, ",").AppendLine();
                columns.Add(columnName);
            }

            var statement = string.IsNullOrEmpty(prKeyColumn) 
                ? $"CREATE TABLE {TableName} ({columnsStatement});"
                : $"CREATE TABLE {TableName} ({columnsStatement} PRIMARY KEY ({prKeyColumn}));";
            return (statement, columns.ToArray());
        }

        public void Dispose()
        {
        }

        private DataTable ToDataTable(IEnumerable<T> data, CancellationToken cancellationToken)
        {
            // Prepare property infos
            var properties = _entity.GetProperties()
                .Select(p => p.PropertyInfo)
                .ToArray();

            // Create DataTable's schema
            var table = new DataTable();
            // Nullable property types are unwrapped, so an int? property gives an Int32 column.
            table.Columns.AddRange(properties.Select(p => new DataColumn(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType)).ToArray());

            // Add data rows
            data.ForEach(entity =>
            {
                // Values are read in property order, matching the column order of the CREATE TABLE
                // statement.
                var values = properties.Select(p => p.GetValue(entity)).ToArray();
                table.Rows.Add(values);
            }, cancellationToken);

            return table;
        }
        private string MakeSelectStatement() => $"SELECT * FROM {TableName}";
    }
}
