/*
 * Wraps one stored procedure call with a single integer input, @WidgetDataSourceId. Each
 * constructor registers that parameter before attaching a connection, a transaction or the id.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    public sealed class DeleteWidgetDataSourceParameters : PRBase
    {
        public DeleteWidgetDataSourceParameters() :
            base ("[reporter].[DeleteExtensionItemWidgetDataSourceParameters]")
        {
            AddParameter("@WidgetDataSourceId", ParameterDirection.Input, "WidgetDataSourceId", DbType.Int32, 10, 0, 0);
        }

        public DeleteWidgetDataSourceParameters(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public DeleteWidgetDataSourceParameters(SqlConnection connection, SqlTransaction transaction) : this()
        {
            SetConnection(connection);
            SetTransaction(transaction);
        }

        /// <summary>
        /// Chains through the connection constructor, so the parameter already exists when
        /// DataSourceId assigns it.
        /// </summary>
        public DeleteWidgetDataSourceParameters(SqlConnection connection, Int32 dataSourceId) : this(connection)
        {
            DataSourceId = dataSourceId;
        }

        /// <summary>
        /// This property is write-only. Its key differs from the property name, so keep it matching
        /// the string registered in the constructor.
        /// </summary>
        public Int32 DataSourceId
        {
            set { SetValue("@WidgetDataSourceId", value); }
        }
    }
}
