/*
 * Wraps reporter.dict_GetObjectType with a single Int32 input, @ID, set through a write-only
 * property.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.dict_GetObjectType procedure
    /// </summary>
    public sealed class dict_GetObjectType : PRBase
    {

        public dict_GetObjectType() : base("reporter.dict_GetObjectType")
        {
            // Each constructor reaches this one first, so @ID is registered before any connection,
            // transaction or value.
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
        }

        public dict_GetObjectType(SqlConnection connection) : this() { SetConnection(connection); }
        public dict_GetObjectType(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public dict_GetObjectType( SqlConnection connection, int _id ) : this( connection )
        {
            ID  = _id;
        }

        public int  ID 
        {
            set { SetValue("@ID", value); }
        }
    }
}
