/*
 * Wraps reporter.GetDatastoresToIgnore with one Int32 input, @TaskContainer, registered in the
 * parameterless constructor that all other constructors chain to.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetDatastoresToIgnore procedure
    /// </summary>
    public sealed class GetDatastoresToIgnore : PRBase
    {

        public GetDatastoresToIgnore() : base("reporter.GetDatastoresToIgnore")
        {
            AddParameter("@TaskContainer", ParameterDirection.Input, "TaskContainer", DbType.Int32, 10, 0, 0);
        }

        public GetDatastoresToIgnore(SqlConnection connection) : this() { SetConnection(connection); }
        public GetDatastoresToIgnore(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Sets the connection before TaskContainer. No overload combines a task container with a
        /// transaction, so that case needs the two-argument constructor plus the setter.
        /// </summary>
        public GetDatastoresToIgnore( SqlConnection connection, int _taskContainer ) : this( connection )
        {
            TaskContainer  = _taskContainer;
        }

        public int  TaskContainer 
        {
            set { SetValue("@TaskContainer", value); }
        }
    }
}
