/*
 * Binds an Int32 @containerID and a string @ApiVersion for the routine named in the base
 * constructor. The parameterless constructor declares both, and the connection and transaction
 * constructors chain to it. The value constructor chains through the connection constructor, then
 * sets the id and then the version. Both properties are write-only.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SetContainerApiVersion
        : PRBase
    {
        public SetContainerApiVersion()
            : base("reporter.SetContainerApiVersion")
        {
            AddParameter("@containerID", ParameterDirection.Input, "containerID", DbType.Int32, 10, 0, 0);
            AddParameter("@ApiVersion", ParameterDirection.Input, "ApiVersion", DbType.String, 0, 0, 50);
        }

        public SetContainerApiVersion(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetContainerApiVersion(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public SetContainerApiVersion(SqlConnection connection, Int32 _containerID, String _apiVersion)
            : this( connection )
        {
            containerID = _containerID;
            ApiVersion = _apiVersion;
        }

        public Int32 containerID
        {
            // The setter key "@containerID" must stay identical to the name passed to AddParameter
            // above, including its lower-case first letter.
            set { SetValue("@containerID", value); }
        }

        public String ApiVersion
        {
            set { SetValue("@ApiVersion", value); }
        }
    }
}
