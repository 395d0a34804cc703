/*
 * Wraps reporter.dict_GetPropertyObjectType with one Int32 input, @ObjectTypeID, registered by the
 * parameterless constructor that the other three constructors invoke first.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.dict_GetPropertyObjectType procedure
    /// </summary>
    public sealed class dict_GetPropertyObjectType : PRBase
    {

        public dict_GetPropertyObjectType() : base("reporter.dict_GetPropertyObjectType")
        {
            AddParameter("@ObjectTypeID", ParameterDirection.Input, "ObjectTypeID", DbType.Int32, 10, 0, 0);
        }

        public dict_GetPropertyObjectType(SqlConnection connection) : this() { SetConnection(connection); }
        public dict_GetPropertyObjectType(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Sets the connection before ObjectTypeID. A caller that also needs a transaction uses the
        /// two-argument constructor and assigns ObjectTypeID afterwards.
        /// </summary>
        public dict_GetPropertyObjectType( SqlConnection connection, int _objectTypeID ) : this( connection )
        {
            ObjectTypeID  = _objectTypeID;
        }

        public int  ObjectTypeID 
        {
            set { SetValue("@ObjectTypeID", value); }
        }
    }
}
