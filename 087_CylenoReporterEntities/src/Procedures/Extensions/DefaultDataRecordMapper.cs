/*
 * Maps the rows of an ADO.NET data reader onto new instances of TModel by reflection, in a
 * synchronous and an asynchronous form with the same steps. Each call first matches every public
 * property to a result column, by its Column attribute name or else its own name, and records the
 * ordinal and column type. It then reads every row, fills the matched properties through a static
 * table of typed reader getters, converts the value when the column type differs from the property
 * type, and collects the models in reader order. Nothing is kept between calls.
 */
using System.Data;
using System.Reflection;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;

namespace Cyleno.Reporter.Entities.Procedures.Extensions;

[Obsolete]
public class DefaultDataRecordMapper<TModel> : IDataRecordMapper<TModel>
{
    /// <summary>
    /// Typed getter for each column CLR type, keyed by the type the reader reports, so a value is
    /// read without boxing through GetValue; a column type missing here yields a null value.
    /// </summary>
    private static readonly IDictionary<Type, Func<IDataRecord, int, object>> DataRecordMapper =
        new Dictionary<Type, Func<IDataRecord, int, object>>
        {
            {typeof(bool), (record, ordinal) => record.GetBoolean(ordinal)},
            {typeof(byte), (record, ordinal) => record.GetByte(ordinal)},
            {typeof(char), (record, ordinal) => record.GetChar(ordinal)},
            {typeof(decimal), (record, ordinal) => record.GetDecimal(ordinal)},
            {typeof(double), (record, ordinal) => record.GetDouble(ordinal)},
            {typeof(float), (record, ordinal) => record.GetFloat(ordinal)},
            {typeof(Guid), (record, ordinal) => record.GetGuid(ordinal)},
            {typeof(short), (record, ordinal) => record.GetInt16(ordinal)},
            {typeof(int), (record, ordinal) => record.GetInt32(ordinal)},
            {typeof(long), (record, ordinal) => record.GetInt64(ordinal)},
            {typeof(string), (record, ordinal) => record.GetString(ordinal)},
            {typeof(DateTime), (record, ordinal) => record.GetDateTime(ordinal)},
            {
                typeof(byte[]), (record, ordinal) =>
                {
                    // Reads the blob in 1024-byte chunks, each starting at the running offset,
                    // until GetBytes returns 0; a 2500-byte value takes reads of 1024, 1024 and
                    // 452 bytes, then one more that returns 0.
                    var buffer = new byte[1024];
                    long offset = 0;
                    using (var stream = new MemoryStream())
                    {
                        long chunkSize;
                        while ((chunkSize = record.GetBytes(ordinal, offset, buffer, 0, buffer.Length)) != 0)
                        {
                            offset += chunkSize;
                            stream.Write(buffer, 0, (int) chunkSize);
                        }

                        return stream.ToArray();
                    }
                }
            }
        };
    /// <summary>
    /// Consumes the reader from its current position to the end; the result is empty when no rows
    /// remain.
    /// </summary>
    public async Task<ICollection<TModel>> MapAsync(DbDataReader reader)
    {
        var modelType = typeof(TModel);
        var propertyMetaInfo = new List<FieldMetaInfo>();
        var result = new List<TModel>();
        foreach (var property in modelType.GetProperties())
        {
            // A Column attribute name takes precedence over the property name, so the property
            // Total with Column("SumTotal") is matched against the SumTotal column.
            var name = property.GetCustomAttribute<ColumnAttribute>()?.Name ?? property.Name;
            int columnOrdinal;
            try
            {
                // A property with no matching column makes GetOrdinal throw; any exception here
                // just leaves that property out of the mapping.
                columnOrdinal = reader.GetOrdinal(name);
            }
            catch
            {
                continue;
            }
            var columnType = reader.GetFieldType(columnOrdinal);
            var propertyType = property.PropertyType;

            propertyMetaInfo.Add(new FieldMetaInfo
            {
                ColumnName = name,
                ColumnOrdinal = columnOrdinal,
                ColumnType = columnType,
                PropertyInfo = property
            });
        }
        while (await reader.ReadAsync())
        {
            // Needs a public parameterless constructor; properties whose column is DBNull keep
            // whatever this constructor leaves in them.
            var model = Activator.CreateInstance<TModel>();
            foreach (var metaInfo in propertyMetaInfo)
            {
                var isDbNull = await reader.IsDBNullAsync(metaInfo.ColumnOrdinal);
                if (isDbNull)
                {
                    continue;
                }

                var propertyType = metaInfo.PropertyInfo.PropertyType;

                object value = DataRecordMapper.ContainsKey(metaInfo.ColumnType ?? propertyType) 
                    ? DataRecordMapper[metaInfo.ColumnType ?? propertyType] (reader, metaInfo.ColumnOrdinal) 
                    : null;
                // A nullable property never equals its column type, so an int column read into an
                // int? property passes through here: the underlying type is int and ChangeType
                // returns the boxed int. An int column 5 read into a long property becomes 5L.
                if (metaInfo.ColumnType != propertyType)
                {
                    var underlyingType = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
                    value = Convert.ChangeType(value, underlyingType);
                }
                metaInfo.PropertyInfo.SetValue(model, value);
            }
            result.Add(model);
        }
        return result;
    }
    /// <summary>
    /// Same steps as MapAsync, using the blocking Read and IsDBNull calls of a plain IDataReader.
    /// </summary>
    public ICollection<TModel> Map(IDataReader reader)
    {
        var modelType = typeof(TModel);
        var propertyMetaInfo = new List<FieldMetaInfo>();
        var result = new List<TModel>();
        foreach (var property in modelType.GetProperties())
        {
            var name = property.GetCustomAttribute<ColumnAttribute>()?.Name ?? property.Name;
            int columnOrdinal;
            try
            {
                columnOrdinal = reader.GetOrdinal(name);
            }
            catch
            {
                continue;
            }
            var columnType = reader.GetFieldType(columnOrdinal);
            var propertyType = property.PropertyType;

            propertyMetaInfo.Add(new FieldMetaInfo
            {
                ColumnName = name,
                ColumnOrdinal = columnOrdinal,
                ColumnType = columnType,
                PropertyInfo = property
            });
        }
        while (reader.Read())
        {
            var model = Activator.CreateInstance<TModel>();
            foreach (var metaInfo in propertyMetaInfo)
            {
                var isDbNull = reader.IsDBNull(metaInfo.ColumnOrdinal);
                if (isDbNull)
                {
                    continue;
                }

                var propertyType = metaInfo.PropertyInfo.PropertyType;

                object value = DataRecordMapper.ContainsKey(metaInfo.ColumnType ?? propertyType)
                    ? DataRecordMapper[metaInfo.ColumnType ?? propertyType] (reader, metaInfo.ColumnOrdinal) 
                    : null;
                if (metaInfo.ColumnType != propertyType)
                {
                    var underlyingType = Nullable.GetUnderlyingType(propertyType) ?? propertyType;
                    value = Convert.ChangeType(value, underlyingType);
                }
                metaInfo.PropertyInfo.SetValue(model, value);
            }
            result.Add(model);
        }
        return result;
    }
    /// <summary>
    /// Resolved per call before any row is read, so the name lookup and type check run once per
    /// property rather than once per row.
    /// </summary>
    private class FieldMetaInfo
    {
        public string ColumnName { get; set; }
        public int ColumnOrdinal { get; set; }
        public Type ColumnType { get; set; }
        public PropertyInfo PropertyInfo { get; set; }
    }
}
