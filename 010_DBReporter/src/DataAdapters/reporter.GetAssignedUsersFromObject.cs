/*
 * Wraps reporter.GetAssignedUsersFromObject; its only input is the Int32 @object_id, set through a
 * write-only property.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetAssignedUsersFromObject procedure
    /// </summary>
    public sealed class GetAssignedUsersFromObject : PRBase
    {

        public GetAssignedUsersFromObject() : base("reporter.GetAssignedUsersFromObject")
        {
            // Placed in the parameterless constructor so that the connection, transaction and
            // value constructors all register @object_id before doing anything else.
            AddParameter("@object_id", ParameterDirection.Input, "object_id", DbType.Int32, 10, 0, 0);
        }

        public GetAssignedUsersFromObject(SqlConnection connection) : this() { SetConnection(connection); }
        public GetAssignedUsersFromObject(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetAssignedUsersFromObject( SqlConnection connection, int _object_id ) : this( connection )
        {
            object_id  = _object_id;
        }

        public int  object_id 
        {
            set { SetValue("@object_id", value); }
        }
    }
}
