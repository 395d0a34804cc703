/*
 * Wraps reporter.GetBusinessViewTaskContainerState, which sends a site name as the DbType.String
 * input @SiteName through a write-only string property.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetBusinessViewTaskContainerState procedure
    /// </summary>
    public sealed class GetBusinessViewTaskContainerState : PRBase
    {

        public GetBusinessViewTaskContainerState() : base("reporter.GetBusinessViewTaskContainerState")
        {
            AddParameter("@SiteName", ParameterDirection.Input, "SiteName", DbType.String, 0, 0, 1024);
        }

        public GetBusinessViewTaskContainerState(SqlConnection connection) : this() { SetConnection(connection); }
        public GetBusinessViewTaskContainerState(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetBusinessViewTaskContainerState( SqlConnection connection, string _siteName ) : this( connection )
        {
            SiteName  = _siteName;
        }

        /// <summary>
        /// The string is handed to SetValue as is, without a null or length check.
        /// </summary>
        public string  SiteName 
        {
            set { SetValue("@SiteName", value); }
        }
    }
}
