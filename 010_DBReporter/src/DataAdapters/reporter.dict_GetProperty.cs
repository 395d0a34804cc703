/*
 * Wraps reporter.dict_GetProperty, whose only parameter is the Int32 input @ID, registered in the
 * parameterless constructor and written through the ID setter.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.dict_GetProperty procedure
    /// </summary>
    public sealed class dict_GetProperty : PRBase
    {

        public dict_GetProperty() : base("reporter.dict_GetProperty")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
        }

        public dict_GetProperty(SqlConnection connection) : this() { SetConnection(connection); }
        public dict_GetProperty(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public dict_GetProperty( SqlConnection connection, int _id ) : this( connection )
        {
            ID  = _id;
        }

        public int  ID 
        {
            set { SetValue("@ID", value); }
        }
    }
}
