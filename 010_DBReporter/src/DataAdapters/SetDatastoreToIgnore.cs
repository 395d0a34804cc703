/*
 * Sends an InputOutput Int32 @ID, a string @Name and an Int32 @TaskContainer to the routine named
 * in the base constructor. Parameters are declared first, the connection next, then either a
 * transaction or the three values. ID is the only property with a getter.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

// ReSharper disable once CheckNamespace
namespace DBReporter.DataAdapters
{
    public sealed class SetDatastoreToIgnore
        : PRBase
    {
        public SetDatastoreToIgnore()
            : base("reporter.SetDatastoreToIgnore")
        {
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 300);
            AddParameter("@TaskContainer", ParameterDirection.Input, "TaskContainer", DbType.Int32, 10, 0, 0);
        }

        public SetDatastoreToIgnore(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public SetDatastoreToIgnore(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public SetDatastoreToIgnore(SqlConnection connection, Int32 _id, String _name, Int32 _taskContainer)
            : this( connection )
        {
            ID = _id;
            Name = _name;
            TaskContainer = _taskContainer;
        }

        public Int32 ID
        {
            // Reads @ID with an unboxing cast, which throws unless GetValue yields a boxed Int32,
            // for example when the parameter holds DBNull.
            get { return (Int32)GetValue("@ID"); }
            set { SetValue("@ID", value); }
        }

        public String Name
        {
            set { SetValue("@Name", value); }
        }

        public Int32 TaskContainer
        {
            set { SetValue("@TaskContainer", value); }
        }
    }
}
