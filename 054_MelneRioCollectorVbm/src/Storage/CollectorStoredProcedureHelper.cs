using System.Data;
using System.Data.Common;
using Microsoft.Data.SqlClient;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Infrastructure;
using MelneRio.Collector.EF;
using MelneRio.Collector.EF.ContextConfiguration;

namespace MelneRio.Collector.Vbm;

/// <summary>
/// Parameters of the collector's own SQL, for the database product of 048's CollectorDbConfiguration: SQL Server
/// takes the type as it is named, SQLite the storage class it maps to.
/// </summary>
internal static class CollectorStoredProcedureHelper
{
    /// <summary>
    /// A managed parameter holds its value in the form the type names (a flag for an integer column becomes 0 or 1);
    /// an unmanaged one passes the value on as it is set.
    /// </summary>
    public static DbParameter MakeParameter(string name, SqlDbType type, object value = null, bool managed = true)
    {
        if (managed && value is bool flag && type is SqlDbType.Int or SqlDbType.BigInt or SqlDbType.SmallInt or SqlDbType.TinyInt)
            value = flag ? 1 : 0;

        if (CollectorDbConfiguration.ProviderType != DbProviderType.SQLite)
            return new SqlParameter(name, type) { Value = value ?? DBNull.Value };

        var storage = type switch
        {
            SqlDbType.Int or SqlDbType.BigInt or SqlDbType.SmallInt or SqlDbType.TinyInt or SqlDbType.Bit => SqliteType.Integer,
            SqlDbType.Float or SqlDbType.Real or SqlDbType.Decimal => SqliteType.Real,
            SqlDbType.Binary or SqlDbType.VarBinary or SqlDbType.Image => SqliteType.Blob,
            _ => SqliteType.Text,
        };
        return new SqliteParameter(name, storage) { Value = value ?? DBNull.Value };
    }

    public static DbParameter MakeParameter(this DatabaseFacade database, string name, SqlDbType type, object value = null, bool managed = true) =>
        MakeParameter(name, type, value, managed);
}
