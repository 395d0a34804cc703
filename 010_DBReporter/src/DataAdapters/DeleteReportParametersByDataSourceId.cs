/*
 * Passes one Int32 input, @DataSourceId, for the routine whose name goes to the PRBase
 * constructor. The parameterless constructor declares the parameter. Every other constructor
 * chains to it before attaching a connection, and the value constructor chains through the
 * connection one. So the parameter exists before SetValue writes to it.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class DeleteReportParametersByDataSourceId
        : PRBase
    {
        public DeleteReportParametersByDataSourceId()
            : base("[reporter].[DeleteReportParametersByDataSourceId]")
        {
            AddParameter("@DataSourceId", ParameterDirection.Input, "DataSourceId", DbType.Int32, 10, 0, 0);
        }

        public DeleteReportParametersByDataSourceId(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        /// <summary>
        /// No overload takes both a transaction and the id, so a caller using a transaction sets
        /// DataSourceId after construction.
        /// </summary>
        public DeleteReportParametersByDataSourceId(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public DeleteReportParametersByDataSourceId(
            SqlConnection connection,
            Int32 dataSourceId )
            : this( connection )
        {
            DataSourceId = dataSourceId;
        }

        public Int32 DataSourceId
        {
            set { SetValue("@DataSourceId", value); }
        }
    }
}
