/*
 * Sends an Int32 @Id and a Boolean @Custom to the routine named in the base constructor. The
 * constructors chain so both parameters are declared before a connection, an optional transaction
 * or the values are applied. The value constructor sets Id first, then Custom.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SetDashboardImage
        : PRBase
    {
        public SetDashboardImage()
            : base("reporter.SetDashboardImage")
        {
            AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
            AddParameter("@Custom", ParameterDirection.Input, "Custom", DbType.Boolean, 0, 0, 0);
        }

        public SetDashboardImage(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetDashboardImage(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public SetDashboardImage(SqlConnection connection, Int32 _id, Boolean _custom)
            : this( connection )
        {
            Id = _id;
            Custom = _custom;
        }

        public Int32 Id
        {
            set { SetValue("@Id", value); }
        }

        public Boolean Custom
        {
            set { SetValue("@Custom", value); }
        }
    }
}
