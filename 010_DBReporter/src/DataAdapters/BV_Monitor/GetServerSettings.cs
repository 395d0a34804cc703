/*
 * Binds the bv_monitor.GetServerSettings procedure name to a PRBase subclass that registers no
 * parameters, so it has only connection and transaction constructors and no value setters.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class GetServerSettings : PRBase
    {
        public GetServerSettings()
            : base("bv_monitor.GetServerSettings")
        {
        }

        public GetServerSettings(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetServerSettings(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
    }
}
