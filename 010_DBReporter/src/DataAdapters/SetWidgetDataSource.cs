/*
 * Collects an InputOutput Int32 id and five inputs for the routine named in the base constructor:
 * @extensionItemId, a Byte @sourceType, two strings and a Boolean @requireParameters. The
 * parameterless constructor declares all six, and the connection and transaction constructors
 * chain to it. The value constructor chains through the connection one and sets the properties in
 * declaration order.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SetWidgetDataSource
        : PRBase
    {
        public SetWidgetDataSource()
            : base("reporter.SetExtensionItemWidgetDataSource")
        {
            // Declared InputOutput, so the database side may write a value back into it; Id is the
            // only property with a getter.
            AddParameter("@Id", ParameterDirection.InputOutput, "Id", DbType.Int32, 10, 0, 0);
            AddParameter("@extensionItemId", ParameterDirection.Input, "extensionItemId", DbType.Int32, 10, 0, 0);
            AddParameter("@sourceType", ParameterDirection.Input, "sourceType", DbType.Byte, 3, 0, 0);
            AddParameter("@sourceName", ParameterDirection.Input, "sourceName", DbType.String, 0, 0, 1024);
            AddParameter("@sourceAlias", ParameterDirection.Input, "sourceAlias", DbType.String, 0, 0, 1024);
            AddParameter("@requireParameters", ParameterDirection.Input, "requireParameters", DbType.Boolean, 0, 0, 0);
        }

        public SetWidgetDataSource(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetWidgetDataSource(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// The arguments follow declaration order. sourceName and sourceAlias are both strings, so
        /// swapping them compiles and sends each one into the other's parameter.
        /// </summary>
        public SetWidgetDataSource(
            SqlConnection connection,
            Int32 id,
            Int32 extensionItemId,
            Byte sourceType,
            String sourceName,
            String sourceAlias,
            Boolean requireParameters )
            : this( connection )
        {
            Id = id;
            ExtensionItemId = extensionItemId;
            SourceType = sourceType;
            SourceName = sourceName;
            SourceAlias = sourceAlias;
            RequireParameters = requireParameters;
        }

        public Int32 Id
        {
            get { return (Int32)GetValue("@id"); }
            set { SetValue("@id", value); }
        }

        public Int32 ExtensionItemId
        {
            set { SetValue("@extensionItemId", value); }
        }

        public Byte SourceType
        {
            // A Byte property for a DbType.Byte parameter, so its type limits values to 0 through
            // 255.
            set { SetValue("@sourceType", value); }
        }

        public String SourceName
        {
            set { SetValue("@sourceName", value); }
        }

        public String SourceAlias
        {
            set { SetValue("@sourceAlias", value); }
        }

        public Boolean RequireParameters
        {
            set { SetValue("@requireParameters", value); }
        }
    }
}
