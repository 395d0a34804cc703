using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wraps reporter.SetDashboardPublishState, which sets the published flag of one dashboard.
    /// </summary>
    public sealed class SetDashboardPublishState
        : PRBase
    {
        public SetDashboardPublishState()
            : base("reporter.SetDashboardPublishState")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            // Publish is sent as a boolean.
            AddParameter("@Publish", ParameterDirection.Input, "Publish", DbType.Boolean, 0, 0, 0);
        }

        public SetDashboardPublishState(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetDashboardPublishState(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Binds the key and the flag on the given connection without a transaction.
        /// </summary>
        public SetDashboardPublishState(SqlConnection connection, Int32 _id, Boolean _publish)
            : this( connection )
        {
            ID = _id;
            Publish = _publish;
        }

        public Int32 ID
        {
            set { SetValue("@ID", value); }
        }

        public Boolean Publish
        {
            set { SetValue("@Publish", value); }
        }
    }
}
