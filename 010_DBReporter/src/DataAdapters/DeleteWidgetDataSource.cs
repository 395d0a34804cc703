/*
 * Passes a single Int32, @extensionItemId, to the routine named in the base constructor. The
 * constructors build on each other: the bare one declares the parameter, the connection and
 * transaction ones add context, and the value one sets ExtensionItemId last, once the connection
 * is attached.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class DeleteWidgetDataSource
        : PRBase
    {
        public DeleteWidgetDataSource()
            : base("[reporter].[DeleteExtensionItemWidgetDataSources]")
        {
            AddParameter("@extensionItemId", ParameterDirection.Input, "extensionItemId", DbType.Int32, 10, 0, 0);
        }

        public DeleteWidgetDataSource(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public DeleteWidgetDataSource(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public DeleteWidgetDataSource(
            SqlConnection connection,
            Int32 extensionItemId )
            : this( connection )
        {
            ExtensionItemId = extensionItemId;
        }

        public Int32 ExtensionItemId
        {
            // The setter has no getter and writes under "@extensionItemId", the same spelling as
            // the AddParameter call. A rename has to change both strings together.
            set { SetValue("@extensionItemId", value); }
        }
    }
}
