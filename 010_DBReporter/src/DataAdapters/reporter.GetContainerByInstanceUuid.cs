/*
 * Wraps reporter.GetContainerByInstanceUuid with two inputs registered in the parameterless
 * constructor: the string @InstanceUuid and the Boolean @DeletedContainer. Each is assigned
 * through a write-only property.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetContainerByInstanceUuid procedure
    /// </summary>
    public sealed class GetContainerByInstanceUuid : PRBase
    {

        public GetContainerByInstanceUuid() : base("reporter.GetContainerByInstanceUuid")
        {
            AddParameter("@InstanceUuid", ParameterDirection.Input, "InstanceUuid", DbType.String, 0, 0, 38);
            AddParameter("@DeletedContainer", ParameterDirection.Input, "DeletedContainer", DbType.Boolean, 0, 0, 0);
        }

        public GetContainerByInstanceUuid(SqlConnection connection) : this() { SetConnection(connection); }
        public GetContainerByInstanceUuid(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Requires both values together. It attaches the connection through the chained
        /// constructor, then writes InstanceUuid and then DeletedContainer; no overload pairs these
        /// values with a transaction.
        /// </summary>
        public GetContainerByInstanceUuid( SqlConnection connection, string _instanceUuid, bool _deletedContainer ) : this( connection )
        {
            InstanceUuid  = _instanceUuid;
            DeletedContainer  = _deletedContainer;
        }

        /// <summary>
        /// The UUID is passed as a plain string; this setter neither parses nor validates it.
        /// </summary>
        public string  InstanceUuid 
        {
            set { SetValue("@InstanceUuid", value); }
        }

        public bool  DeletedContainer 
        {
            set { SetValue("@DeletedContainer", value); }
        }
    }
}
