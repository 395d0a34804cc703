/*
 * Wraps reporter.GetDashboard with two inputs, the Int32 @ID and the Boolean @Deleted. Both are
 * registered in the parameterless constructor and set through write-only properties.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetDashboard procedure
    /// </summary>
    public sealed class GetDashboard : PRBase
    {

        public GetDashboard() : base("reporter.GetDashboard")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Deleted", ParameterDirection.Input, "Deleted", DbType.Boolean, 0, 0, 0);
        }

        public GetDashboard(SqlConnection connection) : this() { SetConnection(connection); }
        public GetDashboard(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// After the connection is attached, ID is written before Deleted. This overload requires
        /// both values, and no overload combines them with a transaction.
        /// </summary>
        public GetDashboard( SqlConnection connection, int _id, bool _deleted ) : this( connection )
        {
            ID  = _id;
            Deleted  = _deleted;
        }

        public int  ID 
        {
            set { SetValue("@ID", value); }
        }

        public bool  Deleted 
        {
            set { SetValue("@Deleted", value); }
        }
    }
}
