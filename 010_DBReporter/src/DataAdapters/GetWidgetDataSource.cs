/*
 * Declares one Int32 input, @extensionItemId, for the routine named in the base constructor.
 * Chained constructors apply the declaration, then the connection, then either a transaction or
 * the id, in that order.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class GetWidgetDataSource
        : PRBase
    {
        /// <summary>
        /// The name has no square brackets, like most adapters in this folder; three use bracketed
        /// names, and either literal reaches PRBase unchanged.
        /// </summary>
        public GetWidgetDataSource()
            : base("reporter.GetExtensionItemWidgetDataSource")
        {
            AddParameter("@extensionItemId", ParameterDirection.Input, "extensionItemId", DbType.Int32, 10, 0, 0);
        }

        public GetWidgetDataSource(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetWidgetDataSource(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetWidgetDataSource(
            SqlConnection connection,
            Int32 extensionItemId )
            : this( connection )
        {
            ExtensionItemId = extensionItemId;
        }

        public Int32 ExtensionItemId
        {
            set { SetValue("@extensionItemId", value); }
        }
    }
}
