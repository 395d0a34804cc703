/*
 * Wraps reporter.GetAssignedRolesFromObject with one Int32 input, @object_id, exposed through a
 * write-only property that has the same name without the @.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetAssignedRolesFromObject procedure
    /// </summary>
    public sealed class GetAssignedRolesFromObject : PRBase
    {

        public GetAssignedRolesFromObject() : base("reporter.GetAssignedRolesFromObject")
        {
            AddParameter("@object_id", ParameterDirection.Input, "object_id", DbType.Int32, 10, 0, 0);
        }

        public GetAssignedRolesFromObject(SqlConnection connection) : this() { SetConnection(connection); }
        public GetAssignedRolesFromObject(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetAssignedRolesFromObject( SqlConnection connection, int _object_id ) : this( connection )
        {
            object_id  = _object_id;
        }

        public int  object_id 
        {
            set { SetValue("@object_id", value); }
        }
    }
}
