/*
 * Pairs an Int32 @containerID with a string @instanceUuid for the routine named in the base
 * constructor. It uses the same constructor chain as the other container setters: declare the
 * parameters, attach the connection, optionally attach a transaction, then assign the values.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SetContainerInstanceUuid
        : PRBase
    {
        public SetContainerInstanceUuid()
            : base("reporter.SetContainerInstanceUuid")
        {
            AddParameter("@containerID", ParameterDirection.Input, "containerID", DbType.Int32, 10, 0, 0);
            // The final argument is fixed at 38 here. The setter still passes any String straight
            // to SetValue without checking it against that argument.
            AddParameter("@instanceUuid", ParameterDirection.Input, "instanceUuid", DbType.String, 0, 0, 38);
        }

        public SetContainerInstanceUuid(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetContainerInstanceUuid(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public SetContainerInstanceUuid(SqlConnection connection, Int32 _containerID, String _instanceUuid)
            : this( connection )
        {
            containerID = _containerID;
            instanceUuid = _instanceUuid;
        }

        public Int32 containerID
        {
            set { SetValue("@containerID", value); }
        }

        public String instanceUuid
        {
            set { SetValue("@instanceUuid", value); }
        }
    }
}
