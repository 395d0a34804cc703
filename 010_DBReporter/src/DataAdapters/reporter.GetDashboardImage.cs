/*
 * Wraps reporter.GetDashboardImage, which takes one Int32 input, @Id, through a write-only
 * property named Id.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetDashboardImage procedure
    /// </summary>
    public sealed class GetDashboardImage : PRBase
    {

        public GetDashboardImage() : base("reporter.GetDashboardImage")
        {
            AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
        }

        public GetDashboardImage(SqlConnection connection) : this() { SetConnection(connection); }
        public GetDashboardImage(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Runs this(), then the connection constructor, then stores _id, so the parameter and the
        /// connection exist before the value is set.
        /// </summary>
        public GetDashboardImage( SqlConnection connection, int _id ) : this( connection )
        {
            Id  = _id;
        }

        public int  Id 
        {
            set { SetValue("@Id", value); }
        }
    }
}
