/*
 * Turns a report data set's string parameter values into typed stored procedure parameters. Each
 * value is matched to the procedure's parameter metadata by name. The metadata's SQL Server type
 * name is mapped to a DbType, and the string is then converted to a matching CLR value. A
 * non-empty user SID is then added as a string parameter, replacing any parameter already named
 * "@SID". Conversion failures surface as ArgumentException naming the value and the target type.
 */
using System.Data;
using System.Globalization;
using Cyleno.Reporter.Shared.Infos.DataSources;

namespace Cyleno.Reporter.Entities.Procedures.Extensions;

public class ReportDataSetParametersExtension
{
    /// <summary>
    /// Member names are matched case-insensitively against metadata type names, so "nvarchar" and
    /// "sql_variant" both parse.
    /// </summary>
    public enum SqlServerDataType
    {
        Bigint,
        Binary,
        Bit,
        Char,
        Date,
        Datetime,
        Datetime2,
        DatetimeOffset,
        Decimal,
        Float,
        Image,
        Int,
        Money,
        NChar,
        NText,
        Numeric,
        NVarChar,
        Real,
        RowVersion,
        SmallDatetime,
        SmallInt,
        SmallMoney,
        Sql_Variant,
        Text,
        Time,
        TimeStamp,
        TinyInt,
        UniqueIdentifier,
        VarBinary,
        VarChar,
        Xml
    }
    public static IProcedureParameter[] CreateProcedureParameters(
        string procedure,
        string userSid,
        IEnumerable<Cyleno.Reporter.Shared.Infos.DataSetInfo.DataSetParameterInfo> parameters,
        IDictionary<string, ProcedureParameterInfo> parametersMetadata)
    {
        var sqlParameters = new List<IProcedureParameter>();
        // Dataset parameters with no metadata entry are dropped; the created parameter takes its
        // name from the metadata rather than from the dataset.
        foreach (var parameter in parameters)
        {
            if (!parametersMetadata.TryGetValue(parameter.ParameterName, out var metadata))
            {
                continue;
            }
            var type = ConvertSqlDataType(metadata.DataType);
            var value = ConvertValueByDbType(parameter.ParameterValue, type);
            var param = new ProcedureParameter(metadata.ParameterName, type, value);
            sqlParameters.Add(param);
        }

        // The SID is added only when the metadata has an entry under the key "SID"; a parameter
        // already in the list named "@SID" in any case is replaced in place and the list is
        // returned at once, otherwise a new one is appended.
        if (!string.IsNullOrEmpty(userSid) && parametersMetadata.TryGetValue("SID", out var info))
        {
            for (var i = 0; i < sqlParameters.Count(); i++)
            {
                if (!String.Equals(sqlParameters[i].Name, "@SID", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                sqlParameters[i] = new ProcedureParameter(info.ParameterName, DbType.String, userSid);
                return sqlParameters.ToArray();
            }
            sqlParameters.Add(new ProcedureParameter(info.ParameterName, DbType.String, userSid));
        }
        return sqlParameters.ToArray();
    }

    /// <summary>
    /// An empty or null string becomes DBNull.Value before any type is considered; every other
    /// failure, including the time format error below, is rethrown wrapped in an ArgumentException.
    /// </summary>
    private static object ConvertValueByDbType(string value, DbType type)
    {
        try
        {
            if (string.IsNullOrEmpty(value))
            {
                return DBNull.Value;
            }
            switch (type)
            {
                case DbType.Byte: return Convert.ToByte(value);
                case DbType.Boolean:
                    {
                        // A one-character flag is true only when it is '1', so "0" and "y" both
                        // give false; longer text goes to Convert.ToBoolean, which takes "true" or
                        // "False".
                        if (value.Length == 1)
                        {
                            return value[0] == '1';
                        }
                        return Convert.ToBoolean(value);
                    }
                // Decimal, Double and Single use the invariant culture, so "1.5" means one and a
                // half whatever the current culture; the integer and date conversions use the
                // current culture.
                case DbType.Decimal: return Decimal.Parse(value, CultureInfo.InvariantCulture);
                case DbType.Double: return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                case DbType.Int16: return Convert.ToInt16(value);
                case DbType.Int32: return Convert.ToInt32(value);
                case DbType.Int64: return Convert.ToInt64(value);
                case DbType.SByte: return Convert.ToSByte(value);
                case DbType.Single: return Convert.ToSingle(value, CultureInfo.InvariantCulture);
                case DbType.UInt16: return Convert.ToUInt16(value);
                case DbType.UInt32: return Convert.ToUInt32(value);
                case DbType.UInt64: return Convert.ToUInt64(value);
                case DbType.Guid: return Guid.Parse(value);
                case DbType.AnsiString:
                case DbType.String:
                case DbType.AnsiStringFixedLength:
                case DbType.StringFixedLength:
                case DbType.Xml: return value;
                case DbType.Time:
                    {
                        // Accepts only hours and minutes such as "09:30", which gives 9 h 30 min;
                        // "09:30:00" fails.
                        if (!TimeSpan.TryParseExact(value, @"hh\:mm", CultureInfo.InvariantCulture, TimeSpanStyles.None, out TimeSpan time))
                        {
                            throw new ArgumentException("Unexpected time format: \"" + value + "\"");
                        }
                        return time;
                    }
                case DbType.Date:
                case DbType.DateTime:
                case DbType.DateTime2: return Convert.ToDateTime(value);
                case DbType.DateTimeOffset: return DateTimeOffset.Parse(value);
                // These types are passed on as the original string without conversion.
                case DbType.Binary:
                case DbType.Currency:
                case DbType.Object:
                case DbType.VarNumeric: return value;
                default:
                    {
                        return value;
                    }
            }
        }
        catch (Exception ex)
        {
            throw new ArgumentException($"Cannot convert value \"{value}\" to specified database type \"{type.ToString()}\"", ex);
        }
    }

    /// <summary>
    /// Enum.Parse throws for a name that is not a member, such as "geography", before the switch
    /// runs; the discard arm covers parsed values that match no listed arm.
    /// </summary>
    private static DbType ConvertSqlDataType(string sqlDataType)
    {
        var sqlServerDataType = Enum.Parse<SqlServerDataType>(sqlDataType, true);
        // Several SQL types share a DbType: money, smallmoney and numeric become Decimal, and
        // image, rowversion and timestamp become Binary.
        return sqlServerDataType switch
        {
            SqlServerDataType.Bigint => DbType.Int64,
            SqlServerDataType.Binary => DbType.Binary,
            SqlServerDataType.Bit => DbType.Boolean,
            SqlServerDataType.Char => DbType.String,
            SqlServerDataType.Date => DbType.Date,
            SqlServerDataType.Datetime => DbType.DateTime,
            SqlServerDataType.Datetime2 => DbType.DateTime2,
            SqlServerDataType.DatetimeOffset => DbType.DateTimeOffset,
            SqlServerDataType.Decimal => DbType.Decimal,
            SqlServerDataType.Float => DbType.Double,
            SqlServerDataType.Image => DbType.Binary,
            SqlServerDataType.Int => DbType.Int32,
            SqlServerDataType.Money => DbType.Decimal,
            SqlServerDataType.NChar => DbType.StringFixedLength,
            SqlServerDataType.NText => DbType.String,
            SqlServerDataType.Numeric => DbType.Decimal,
            SqlServerDataType.NVarChar => DbType.String,
            SqlServerDataType.Real => DbType.Single,
            SqlServerDataType.RowVersion => DbType.Binary,
            SqlServerDataType.SmallDatetime => DbType.DateTime,
            SqlServerDataType.SmallInt => DbType.Int16,
            SqlServerDataType.SmallMoney => DbType.Decimal,
            SqlServerDataType.Sql_Variant => DbType.Object,
            SqlServerDataType.Text => DbType.String,
            SqlServerDataType.Time => DbType.Time,
            SqlServerDataType.TimeStamp => DbType.Binary,
            SqlServerDataType.TinyInt => DbType.Byte,
            SqlServerDataType.UniqueIdentifier => DbType.Guid,
            SqlServerDataType.VarBinary => DbType.Binary,
            SqlServerDataType.VarChar => DbType.String,
            SqlServerDataType.Xml => DbType.Xml,
            _ => throw new ArgumentOutOfRangeException(nameof(SqlServerDataType), sqlServerDataType, "Unknown sql data type.")
        };
    }
}
