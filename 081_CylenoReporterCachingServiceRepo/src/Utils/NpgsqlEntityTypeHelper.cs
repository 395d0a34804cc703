using System;
using NpgsqlTypes;

namespace Cyleno.Reporter.CachingService.Repository.Utils
{
    internal static class NpgsqlEntityTypeHelper
    {
        /// <summary>
        /// Maps a database type name to the driver enum and returns null when the name is not
        /// recognised. A name with no dot is used as it stands.
        /// </summary>
        internal static NpgsqlDbType? ToNpgsqlDbType(this string dataTypeName)
        {
            var normalizedDataTypeName = dataTypeName;

            // Check if featured metadata is used.
            // Metadata is used frequently for JSONB type properties and value conversion:
            // https://learn.microsoft.com/en-us/ef/core/modeling/property-conversion?tabs=data-annotations
            var metadataStartIndex = dataTypeName.IndexOf(".", StringComparison.Ordinal);
            // Only the part before the first dot is kept, so "jsonb.Foo" matches "jsonb". A name
            // that begins with a dot reduces to the empty string and falls through to null.
            if (metadataStartIndex != -1)
            {
                // If the metadata is used, remove it
                normalizedDataTypeName = dataTypeName[..metadataStartIndex];
            }

            // Matching is ordinal and case-sensitive. Only the lowercase names listed here
            // resolve, so "INT4" yields null.
            return normalizedDataTypeName switch
            {
                // Numeric Data Types
                "int2" => NpgsqlDbType.Smallint,              // pg_type: int2
                "int4" => NpgsqlDbType.Integer,               // pg_type: int4
                "int8" => NpgsqlDbType.Bigint,                // pg_type: int8
                "float4" => NpgsqlDbType.Real,                // pg_type: float4
                "float8" => NpgsqlDbType.Double,              // pg_type: float8
                "numeric" => NpgsqlDbType.Numeric,            // pg_type: numeric
                "money" => NpgsqlDbType.Money,                // pg_type: money

                // Character types
                "text" => NpgsqlDbType.Text,                  // pg_type: text
                "xml" => NpgsqlDbType.Xml,                    // pg_type: xml
                "varchar" => NpgsqlDbType.Varchar,            // pg_type: varchar
                "bpchar" => NpgsqlDbType.Char,                // pg_type: bpchar
                "name" => NpgsqlDbType.Name,                  // pg_type: name
                "refcursor" => NpgsqlDbType.Refcursor,        // pg_type: refcursor

                // JSON Data Types
                "jsonb" => NpgsqlDbType.Jsonb,                // pg_type: jsonb
                "json" => NpgsqlDbType.Json,                  // pg_type: json
                "jsonpath" => NpgsqlDbType.JsonPath,          // pg_type: jsonpath

                // Date/Time Data Types
                "timestamp" => NpgsqlDbType.Timestamp,        // pg_type: timestamp
                "timestamptz" => NpgsqlDbType.TimestampTz,    // pg_type: timestamptz
                "date" => NpgsqlDbType.Date,                  // pg_type: date
                "time" => NpgsqlDbType.Time,                  // pg_type: time
                "timetz" => NpgsqlDbType.TimeTz,              // pg_type: timetz
                "interval" => NpgsqlDbType.Interval,          // pg_type: interval

                // Network Address Data Types
                "cidr" => NpgsqlDbType.Cidr,                  // pg_type: cidr
                "inet" => NpgsqlDbType.Inet,                  // pg_type: inet
                "macaddr" => NpgsqlDbType.MacAddr,            // pg_type: macaddr
                "macaddr8" => NpgsqlDbType.MacAddr8,          // pg_type: macaddr8

                // Text Search Data Types
                "tsquery" => NpgsqlDbType.TsQuery,            // pg_type: tsquery
                "tsvector" => NpgsqlDbType.TsVector,          // pg_type: tsvector

                // Geometric Data Types
                "box" => NpgsqlDbType.Box,                    // pg_type: box
                "circle" => NpgsqlDbType.Circle,              // pg_type: circle
                "line" => NpgsqlDbType.Line,                  // pg_type: line
                "lseg" => NpgsqlDbType.LSeg,                  // pg_type: lseg
                "path" => NpgsqlDbType.Path,                  // pg_type: path
                "point" => NpgsqlDbType.Point,                // pg_type: point
                "polygon" => NpgsqlDbType.Polygon,            // pg_type: polygon

                // Object Identifier Data Types
                "oid" => NpgsqlDbType.Oid,                    // pg_type: oid
                "xid" => NpgsqlDbType.Xid,                    // pg_type: xid
                "xid8" => NpgsqlDbType.Xid8,                  // pg_type: xid8
                "cid" => NpgsqlDbType.Cid,                    // pg_type: cid
                "regtype" => NpgsqlDbType.Regtype,            // pg_type: regtype
                "regconfig" => NpgsqlDbType.Regconfig,        // pg_type: regconfig

                // Boolean Data Types
                "bool" => NpgsqlDbType.Boolean,               // pg_type: bool

                // Binary Data Types
                "bytea" => NpgsqlDbType.Bytea,                // pg_type: bytea

                // Universally Unique Identifier
                "uuid" => NpgsqlDbType.Uuid,                  // pg_type: uuid

                // Bit String Types
                "varbit" => NpgsqlDbType.Varbit,              // pg_type: varbit
                "bit" => NpgsqlDbType.Bit,                    // pg_type: bit

                // Range Types
                "int4range" => NpgsqlDbType.IntegerRange,     // pg_type: int4range
                "int8range" => NpgsqlDbType.BigIntRange,      // pg_type: int8range
                "numrange" => NpgsqlDbType.NumericRange,      // pg_type: numrange
                "tsrange" => NpgsqlDbType.TimestampRange,     // pg_type: tsrange
                "tstzrange" => NpgsqlDbType.TimestampTzRange, // pg_type: tstzrange
                "daterange" => NpgsqlDbType.DateRange,        // pg_type: daterange

                // Multirange Types
                "int4multirange" => NpgsqlDbType.IntegerMultirange,     // pg_type: int4multirange
                "int8multirange" => NpgsqlDbType.BigIntMultirange,      // pg_type: int8multirange
                "nummultirange" => NpgsqlDbType.NumericMultirange,      // pg_type: nummultirange
                "tsmultirange" => NpgsqlDbType.TimestampMultirange,     // pg_type: tsmultirange
                "tstzmultirange" => NpgsqlDbType.TimestampTzMultirange, // pg_type: tstzmultirange
                "datemultirange" => NpgsqlDbType.DateMultirange,        // pg_type: datemultirange

                // Domain-Specific Types
                "int2vector" => NpgsqlDbType.Int2Vector,              // pg_type: int2vector
                "oidvector" => NpgsqlDbType.Oidvector,                // pg_type: oidvector
                "pg_lsn" => NpgsqlDbType.PgLsn,                       // pg_type: pg_lsn
                "tid" => NpgsqlDbType.Tid,                            // pg_type: tid

                // Ltree module
                "char" => NpgsqlDbType.InternalChar, // npgsql/#4596
                "citext" => NpgsqlDbType.Citext,     // pg_type: citext
                "lquery" => NpgsqlDbType.LQuery,     // pg_type: lquery
                "ltree" => NpgsqlDbType.LTree,       // pg_type: ltree
                "ltxtquery" => NpgsqlDbType.LTxtQuery,  // pg_type: ltxtquery

                // hstore module
                "hstore" => NpgsqlDbType.Hstore,    // pg_type: hstore

                // PostGis module
                "geometry" => NpgsqlDbType.Geometry,  // pg_type: geometry
                "geography" => NpgsqlDbType.Geography, // pg_type: geography

                // As a fallback, for unknown types, we return a Npgsql.NpgsqlDbType.Unknown DB type.
                _ when normalizedDataTypeName.Contains("unknown") => normalizedDataTypeName.StartsWith("_", StringComparison.Ordinal) ? null : NpgsqlDbType.Unknown,
                _ when normalizedDataTypeName.StartsWith("_", StringComparison.Ordinal) => ToNpgsqlDbType(normalizedDataTypeName[1..]) is { } npgsqlDbType ? npgsqlDbType | NpgsqlDbType.Array : null,
                _ => null
            };
        }

        /// <summary>
        /// Turns text into the CLR value for a parameter of the given type. Blank, whitespace-only
        /// or null input becomes DBNull.Value whatever the type.
        /// </summary>
        internal static object ConvertValue(string strValue, NpgsqlDbType dbType)
        {
            // This check runs before the switch, so an all-space value for a text column is stored
            // as NULL, not as spaces.
            if (string.IsNullOrWhiteSpace(strValue))
            {
                // Parse calls below throw FormatException or OverflowException on bad text. For
                // example, "70000" as Smallint overflows short. Numeric and date parsing use the
                // current culture. Types with no case here, such as ranges, arrays and geometry,
                // come back as DBNull.Value, not as an error. Bytea takes the UTF-8 bytes of the
                // text itself, so "AB" becomes the two bytes 0x41 0x42.
                return DBNull.Value;
            }

            // Parse string value to specific type
            return dbType switch
            {
                // Numeric Data Types
                NpgsqlDbType.Smallint => short.Parse(strValue),
                NpgsqlDbType.Integer => int.Parse(strValue),
                NpgsqlDbType.Bigint => long.Parse(strValue),
                NpgsqlDbType.Real => float.Parse(strValue),
                NpgsqlDbType.Double => double.Parse(strValue),
                NpgsqlDbType.Numeric or NpgsqlDbType.Money => decimal.Parse(strValue),

                // Character types
                NpgsqlDbType.Text or
                    NpgsqlDbType.Xml or
                    NpgsqlDbType.Varchar or
                    NpgsqlDbType.Char or
                    NpgsqlDbType.Name or
                    NpgsqlDbType.Refcursor => strValue,

                // JSON Data Types
                NpgsqlDbType.Jsonb or
                    NpgsqlDbType.Json or
                    NpgsqlDbType.JsonPath => strValue,

                // Date/Time Data Types
                NpgsqlDbType.Timestamp or
                    NpgsqlDbType.TimestampTz or
                    NpgsqlDbType.Date => DateTime.Parse(strValue),
                NpgsqlDbType.Time => TimeOnly.Parse(strValue),
                NpgsqlDbType.TimeTz => DateTime.Parse(strValue),
                NpgsqlDbType.Interval => TimeSpan.Parse(strValue),

                // Boolean Data Types
                NpgsqlDbType.Boolean => ParseBool(strValue),

                // Binary Data Types
                NpgsqlDbType.Bytea => System.Text.Encoding.UTF8.GetBytes(strValue),

                // Bit String Types
                NpgsqlDbType.Varbit or NpgsqlDbType.Bit => ParseBool(strValue),

                NpgsqlDbType.Uuid => Guid.Parse(strValue),

                // For unsupported types or unknown types, return DBNull.Value
                _ => DBNull.Value
            };
        }

        /// <summary>
        /// Accepts "1" and "0" as well as any text bool.Parse takes, such as "True" or "false".
        /// Anything else, for example "yes", throws FormatException.
        /// </summary>
        private static bool ParseBool(string value)
        {
            return value switch
            {
                "1" => true,
                "0" => false,
                _ => bool.Parse(value),
            };
        }
    }
}
