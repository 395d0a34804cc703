/*
 * Supplies one string, @SiteName, to the routine named in the base constructor, and declares no
 * other input. The chained constructors declare the parameter, then attach the connection, then
 * apply either a transaction or the site name.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SetBusinessViewTaskContainerSyncronized
        : PRBase
    {
        public SetBusinessViewTaskContainerSyncronized()
            : base("reporter.SetBusinessViewTaskContainerSyncronized")
        {
            AddParameter("@SiteName", ParameterDirection.Input, "SiteName", DbType.String, 0, 0, 1024);
        }

        public SetBusinessViewTaskContainerSyncronized(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetBusinessViewTaskContainerSyncronized(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// No overload combines a transaction with the site name, so a caller using a transaction
        /// assigns SiteName after construction.
        /// </summary>
        public SetBusinessViewTaskContainerSyncronized(SqlConnection connection, String _siteName)
            : this( connection )
        {
            SiteName = _siteName;
        }

        public String SiteName
        {
            set { SetValue("@SiteName", value); }
        }
    }
}
