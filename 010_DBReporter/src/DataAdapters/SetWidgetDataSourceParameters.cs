/*
 * Describes one stored procedure call with five parameters: an in-out @Id plus inputs for a widget
 * data source id, a parameter name, its type and its default value. The parameterless constructor
 * registers all five with PRBase. The other constructors chain to it, so every key exists before a
 * connection, transaction or value is set. Properties write values by key, and only Id can be read
 * back, through GetValue.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    public sealed class SetWidgetDataSourceParameters : PRBase
    {
        public SetWidgetDataSourceParameters() :
            base ("[reporter].[SetExtensionItemWidgetDataSourceParameters]")
        {
            // This is the only InputOutput parameter, and Id below is the only property with a
            // getter.
            AddParameter("@Id", ParameterDirection.InputOutput, "Id", DbType.Int32, 10, 0, 0);
            AddParameter("@WidgetDataSourceId", ParameterDirection.Input, "WidgetDataSourceId", DbType.Int32, 10, 0, 0);
            AddParameter("@ParameterName", ParameterDirection.Input, "ParameterName", DbType.String, 0, 0, 300);
            AddParameter("@ParameterType", ParameterDirection.Input, "ParameterType", DbType.String, 0, 0, 10);
            AddParameter("@DefaultValue", ParameterDirection.Input, "DefaultValue", DbType.String, 0, 0, 1024);
        }

        public SetWidgetDataSourceParameters(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public SetWidgetDataSourceParameters(SqlConnection connection, SqlTransaction transaction) : this()
        {
            SetConnection(connection);
            SetTransaction(transaction);
        }

        /// <summary>
        /// Sets all five values after this(connection) has registered the parameters and set the
        /// connection. No transaction is attached on this path.
        /// </summary>
        public SetWidgetDataSourceParameters(SqlConnection connection, Int32 id, Int32 dataSourceId, string parameterName, string parameterType, string defaultValue) : this(connection)
        {
            Id = id;
            DataSourceId = dataSourceId;
            ParameterName = parameterName;
            ParameterType = parameterType;
            DefaultValue = defaultValue;
        }

        public Int32 Id
        {
            // The cast unboxes whatever GetValue returns, so a null or DBNull stored for @Id makes
            // this throw instead of returning 0.
            get { return (Int32)GetValue("@Id"); }
            set { SetValue("@Id", value); }
        }

        public Int32 DataSourceId
        {
            // Fills @WidgetDataSourceId, not a key named after the property.
            set { SetValue("@WidgetDataSourceId", value); }
        }

        public string ParameterName
        {
            set { SetValue("@ParameterName", value); }
        }

        public string ParameterType
        {
            set { SetValue("@ParameterType", value); }
        }

        public string DefaultValue
        {
            set { SetValue("@DefaultValue", value); }
        }
    }
}
