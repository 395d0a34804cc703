/*
 * Binds an Int32 @containerID and a string @rootObjectName for the routine named in the base
 * constructor. The parameterless constructor declares the parameters, and every other constructor
 * chains there first. The value constructor then attaches the connection and sets the id before
 * the name.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SetContainerRootObjectName
        : PRBase
    {
        public SetContainerRootObjectName()
            : base("reporter.SetContainerRootObjectName")
        {
            AddParameter("@containerID", ParameterDirection.Input, "containerID", DbType.Int32, 10, 0, 0);
            AddParameter("@rootObjectName", ParameterDirection.Input, "rootObjectName", DbType.String, 0, 0, 255);
        }

        public SetContainerRootObjectName(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetContainerRootObjectName(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public SetContainerRootObjectName(SqlConnection connection, Int32 _containerID, String _rootObjectName)
            : this( connection )
        {
            containerID = _containerID;
            rootObjectName = _rootObjectName;
        }

        public Int32 containerID
        {
            set { SetValue("@containerID", value); }
        }

        public String rootObjectName
        {
            // The key "@rootObjectName" must match the AddParameter name exactly. The property
            // name can change freely, but the key has to change in both places at once.
            set { SetValue("@rootObjectName", value); }
        }
    }
}
