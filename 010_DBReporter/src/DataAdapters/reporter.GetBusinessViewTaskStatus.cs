/*
 * Wraps reporter.GetBusinessViewTaskStatus, whose one parameter, @result, is InputOutput. Unlike
 * the input-only wrappers, its property therefore has a getter as well as a setter.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetBusinessViewTaskStatus procedure
    /// </summary>
    public sealed class GetBusinessViewTaskStatus : PRBase
    {

        public GetBusinessViewTaskStatus() : base("reporter.GetBusinessViewTaskStatus")
        {
            // ParameterDirection.InputOutput marks @result as both sent to and returned from the
            // procedure.
            AddParameter("@result", ParameterDirection.InputOutput, "result", DbType.Int32, 10, 0, 0);
        }

        public GetBusinessViewTaskStatus(SqlConnection connection) : this() { SetConnection(connection); }
        public GetBusinessViewTaskStatus(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetBusinessViewTaskStatus( SqlConnection connection, int _result ) : this( connection )
        {
            result  = _result;
        }

        public int  result 
        {
            // Unboxes whatever GetValue returns as int; a null, or any value that is not a boxed
            // int, throws at this cast.
            get { return (int)GetValue("@result"); }
            set { SetValue("@result", value); }
        }
    }
}
