/*
 * Carries two string inputs, @PscByVc and @PscByName, to the routine named in the base
 * constructor; both are declared with identical trailing arguments. A caller uses the value
 * constructor, which needs a connection and sets both. Otherwise it builds with a connection and
 * transaction and assigns both setters afterward. Neither property can be read.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SaveTagsPscCache
        : PRBase
    {
        public SaveTagsPscCache()
            : base("reporter.SaveTagsPscCache")
        {
            // Both parameters are declared here, before any other constructor body runs
            // SetConnection, because every other constructor chains to this one.
            AddParameter("@PscByVc", ParameterDirection.Input, "PscByVc", DbType.String, 0, 0, -1);
            AddParameter("@PscByName", ParameterDirection.Input, "PscByName", DbType.String, 0, 0, -1);
        }

        public SaveTagsPscCache(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SaveTagsPscCache(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public SaveTagsPscCache(SqlConnection connection, String _pscByVc, String _pscByName)
            : this( connection )
        {
            PscByVc = _pscByVc;
            PscByName = _pscByName;
        }

        public String PscByVc
        {
            set { SetValue("@PscByVc", value); }
        }

        public String PscByName
        {
            set { SetValue("@PscByName", value); }
        }
    }
}
