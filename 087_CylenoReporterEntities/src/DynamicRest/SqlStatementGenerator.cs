/*
 * Builds T-SQL text for temporary tables that are derived from entity classes.
 * CreateTableSqlStatement reflects over the public properties of a type and keeps only those
 * marked [SqlCreatable]. For each, it picks a column name from ColumnAttribute or the property
 * name and a type from SqlDataType or a fixed CLR-to-SQL map. It adds NULL or NOT NULL, and caches
 * the joined column list per type. The other methods only wrap given table names in SELECT, DROP
 * or INFORMATION_SCHEMA queries.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using System.Text;
using Cyleno.Reporter.Entities.DynamicRest.Models.ServiceClasses;

namespace Cyleno.Reporter.Entities.DynamicRest
{
    public static class SqlStatementGenerator
    {
        /// <summary>
        /// Keys are non-nullable CLR types, because Nullable&lt;T&gt; is unwrapped before lookup.
        /// Any property type missing here, such as an enum, must supply SqlDataType or generation
        /// throws.
        /// </summary>
        private static readonly Dictionary<Type, string> DefaultSqlDataMapper = new Dictionary<Type, string>
        {
            { typeof(bool), "BIT" },
            { typeof(byte), "TINYINT" },
            { typeof(byte[]), "BINARY" },
            { typeof(short), "SMALLINT" },
            { typeof(int), "INT" },
            { typeof(long), "BIGINT" },
            { typeof(float), "REAL" },
            { typeof(double), "FLOAT" },
            { typeof(decimal), "DECIMAL" },
            { typeof(string), "NVARCHAR(max)" },
            { typeof(Guid), "UNIQUEIDENTIFIER" },
            { typeof(DateTime), "DATETIME" },
            { typeof(DateTimeOffset), "DATETIMEOFFSET" }
        };

        /// <summary>
        /// Statement caching is needed due to systematic efforts to reduce memory allocation: https://stackoverflow.com/a/11138929
        /// </summary>
        private static readonly ConcurrentDictionary<Type, string> CreateStatementCache = new ConcurrentDictionary<Type, string>();

        /// <summary>
        /// Generic convenience overload that passes typeof(T) to the Type-based version.
        /// </summary>
        public static string CreateTableSqlStatement<T>(string tableFullName) => CreateTableSqlStatement(typeof(T), tableFullName);

        /// <summary>
        /// Only the column list is cached, keyed by type; tableFullName is applied on every call,
        /// so one cached body serves any number of table names.
        /// </summary>
        public static string CreateTableSqlStatement(Type entityType, string tableFullName)
        {
            // If the factory throws, no entry is stored and the next call retries. Concurrent
            // first calls may each run the factory, but they produce identical text.
            var selectStatement = CreateStatementCache.GetOrAdd(entityType, (Type t) =>
            {
                var columnDeclarations = new LinkedList<string>();
                foreach (var propInfo in t.GetProperties())
                {
                    var sqlCreatableAttribute = propInfo.GetCustomAttribute<SqlCreatableAttribute>();
                    if (sqlCreatableAttribute != null)
                    {
                        var columnAttribute = propInfo.GetCustomAttribute<ColumnAttribute>();
                        // The column name comes from ColumnAttribute.Name if the attribute is
                        // present; for example, Platform becomes platform.
                        var columnName = columnAttribute != null ? columnAttribute.Name : propInfo.Name;
                        var definedDataType = sqlCreatableAttribute.SqlDataType;
                        string dataType;
                        // A non-blank SqlDataType wins outright; otherwise the mapped default is
                        // used, so string gives NVARCHAR(max).
                        if (string.IsNullOrWhiteSpace(definedDataType))
                        {
                            var propertyType = Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType;
                            if (!DefaultSqlDataMapper.TryGetValue(propertyType, out dataType))
                            {
                                // This is thrown inside the cache factory, so a type with an
                                // unmappable [SqlCreatable] property can never be cached.
                                throw new NotSupportedException($"Type: '{propertyType}' cannot be translated");
                            }
                        }
                        else
                        {
                            dataType = definedDataType;
                        }

                        // Only Nullable<T> and string produce NULL; every other type, including
                        // byte[], produces NOT NULL.
                        var isNullable = Nullable.GetUnderlyingType(propInfo.PropertyType) != null || propInfo.PropertyType == typeof(string);
                        var nullabilitySuffix = isNullable ? "NULL" : "NOT NULL";
                        var declaration = $"\t[{columnName}] {dataType} {nullabilitySuffix}";
                        columnDeclarations.AddLast(declaration);
                    }
                }
                // Joining with ",\n" leaves no trailing comma after the last column; a type with
                // no [SqlCreatable] properties yields an empty body.
                return string.Join($",\n", columnDeclarations);
            });


            var stringBuilder = new StringBuilder();

            // The result has the form "CREATE TABLE t (", then lines such as "\t[BackupServerId]
            // BIGINT NOT NULL", then ")".
            stringBuilder.AppendLine($"CREATE TABLE {tableFullName} (");
            stringBuilder.AppendLine(selectStatement);
            stringBuilder.Append(')');
            return stringBuilder.ToString();
        }

        public static string SelectAllFromTableSqlStatement(string tableFullName) => $"SELECT * FROM {tableFullName}";

        public static string DropTableSqlStatement(string tableFullName) => $"DROP TABLE IF EXISTS {tableFullName}";

        /// <summary>
        /// Names are joined with ", ", so ["a","b"] gives "DROP TABLE IF EXISTS a, b"; an empty
        /// sequence leaves nothing after EXISTS.
        /// </summary>
        public static string DropMultipleTablesSqlStatement(IEnumerable<string> tableFullNames) => $"DROP TABLE IF EXISTS {string.Join(", ", tableFullNames)}";

        //Temporary table query where statement is limited to the specified schema
        //Exists here to prevent tampering with tables in the main schema
        public static string GetTableNamesSqlStatement(string schema) =>
            $"SELECT TABLE_NAME as TableName, TABLE_SCHEMA as SchemaName FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = '{schema?.Replace("'", "''")}'";
    }
}
