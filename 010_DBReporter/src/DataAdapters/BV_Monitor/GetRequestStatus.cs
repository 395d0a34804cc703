/*
 * Binds the bv_monitor.GetRequestStatus procedure name to a PRBase subclass with a single Int32
 * @ID input. The constructors register it, then optionally set a connection, a transaction or the
 * ID value.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class GetRequestStatus : PRBase
    {
        public GetRequestStatus()
            : base("bv_monitor.GetRequestStatus")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
        }

        public GetRequestStatus(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetRequestStatus(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetRequestStatus(SqlConnection connection, int _id)
            : this(connection)
        {
            ID = _id;
        }

        public int ID { set => SetValue("@ID", value); }
    }
}
