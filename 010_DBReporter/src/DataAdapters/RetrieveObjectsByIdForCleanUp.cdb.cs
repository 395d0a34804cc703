/*
 * Wraps reporter.RetrieveObjectsByIdForCleanUp with a single Int32 input, @ObjectID, registered by
 * the parameterless constructor that all the other constructors chain to.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    using DataSetLib;
    using DBReporter;
    using global::MelneRio.Enums;

    public sealed class RetrieveObjectsByIdForCleanUp : PRBase
    {
        public RetrieveObjectsByIdForCleanUp() : base("reporter.RetrieveObjectsByIdForCleanUp")
        {
			AddParameter("@ObjectID", ParameterDirection.Input, "ObjectID", DbType.Int32, 10, 0, 0);
        }
        
		public RetrieveObjectsByIdForCleanUp(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}
		public RetrieveObjectsByIdForCleanUp(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}

		/// <summary>
		/// Sets the object ID after the connection is attached. This overload takes no transaction,
		/// so a caller that needs one uses the transaction constructor and then the ObjectID
		/// setter.
		/// </summary>
		public RetrieveObjectsByIdForCleanUp(SqlConnection connection, Int32 _objectID) : this(connection)
		{
			ObjectID = _objectID;
		}
		
		
		public Int32 ObjectID
        {
            set { SetValue("@ObjectID", (object)value); }
		}


	}
}
