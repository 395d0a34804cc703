/*
 * Hands out mappers for a model type and a particular result-column layout, caching one per pair
 * for the life of the process. The cache key holds the model type and the reader's column names in
 * order. A missing entry is built from the current reader by DataMapperTypeBuilder and wrapped so
 * it can consume every row of a reader. While building, a warning is logged when the same model
 * type already has a mapper for another column list.
 */
using System.Data;
using System.Data.Common;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations.Schema;
using Serilog;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Entities.Procedures.Extensions;

public static class EnhancedDataRecordMapperProvider
{
    private static readonly ILogger Log = LogProvider.GetLogger(null, null, 1);

    private static readonly ConcurrentDictionary<MapperKey, object> Mappers = new();

    public static IDataRecordMapper<TModel> GetMapper<TModel>(IDataReader reader)
    {
        // The key is taken from the column names in reader order, so the same procedure returning
        // its columns in another order gets a separate mapper.
        var key = new MapperKey(typeof(TModel), Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray());
        return (IDataRecordMapper<TModel>)Mappers.GetOrAdd(key, r =>
        {
            using var context = Log.Operation($"Building DB mapper for {key.Type.Name}");
            // Only scans the keys already cached; a differing entry added concurrently may not be
            // seen.
            var wrongKey = Mappers.Keys.FirstOrDefault(p => !p.Equals(key) && p.Type == key.Type);
            if (wrongKey != null)
            {
                Log.Warning("Found DB mapper with same type, but different fields." +
                            $"\r\n\tType: {key.Type}" +
                            "\r\n\t" + string.Join(",", wrongKey.Fields) +
                            "\r\n\t" + string.Join(",", key.Fields));
            }
            var mapper = new DataMapperTypeBuilder<TModel>();
            var mapReader = mapper.Build(reader);
            return new EnhancedDataRecordMapper<TModel>(mapReader);
        });
    }

    /// <summary>
    /// Two keys are equal when the type matches and the column names match position by position,
    /// ignoring case: "Id,Name" equals "ID,NAME" but not "Name,Id". The hash uses only the type and
    /// the column count, so keys that compare equal always hash alike.
    /// </summary>
    private class MapperKey : IEquatable<MapperKey>
    {
        public Type Type { get; }

        public string[] Fields { get; }

        public MapperKey(Type type, string[] fields)
        {
            Type = type;
            Fields = fields;
        }

        public bool Equals(MapperKey other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (Type != other.Type)
            {
                return false;
            }
            if (Fields.Length != other.Fields.Length)
            {
                return false;
            }
            if (Fields.Length > 0)
            {
                if (!Fields.SequenceEqual(other.Fields, StringComparer.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as MapperKey);
        }

        public override int GetHashCode()
        {
            return Type.GetHashCode() + Fields.Length;
        }
    }

    /// <summary>
    /// Walks the reader to its end and delegates each row to the built reader, collecting the
    /// results in reader order.
    /// </summary>
    private class EnhancedDataRecordMapper<TModel> : IDataRecordMapper<TModel>
    {
        private readonly IDataMapperReader<TModel> _reader;

        internal EnhancedDataRecordMapper(IDataMapperReader<TModel> reader)
        {
            _reader = reader;
        }

        public async Task<ICollection<TModel>> MapAsync(DbDataReader reader)
        {
            var result = new List<TModel>();
            while (await reader.ReadAsync())
            {
                result.Add(_reader.Read(reader));
            }
            return result;
        }

        public ICollection<TModel> Map(IDataReader reader)
        {
            var result = new List<TModel>();
            while (reader.Read())
            {
                result.Add(_reader.Read(reader));
            }
            return result;
        }
    }
}
