/*
 * Passes one Int32 input to the routine named in the base constructor. Callers see it as
 * DataSourceId, but it is bound to "@WidgetDataSourceId". The constructors chain so the parameter
 * is declared first, then the connection, then an optional transaction or the id.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;

namespace DBReporter.DataAdapters
{
    public sealed class GetWidgetDataSourceParameters
        : PRBase
    {
        public GetWidgetDataSourceParameters()
            : base("[reporter].[GetExtensionItemWidgetDataSourceParameters]")
        {
            AddParameter("@WidgetDataSourceId", ParameterDirection.Input, "WidgetDataSourceId", DbType.Int32, 10, 0, 0);
        }

        public GetWidgetDataSourceParameters(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetWidgetDataSourceParameters(SqlConnection connection, SqlTransaction transaction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transaction);
        }

        public GetWidgetDataSourceParameters(SqlConnection connection, Int32 widgetDataSourceId)
            : this(connection)
        {
            DataSourceId = widgetDataSourceId;
        }

        public Int32 DataSourceId
        {
            // The property name and the parameter key differ. A search for "@WidgetDataSourceId"
            // finds the binding only here and in the AddParameter call above.
            set { SetValue("@WidgetDataSourceId", value); }
        }
    }
}
