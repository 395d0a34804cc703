/*
 * Wraps businessview.UpdateDynamicGroup for PRBase with two Int32 inputs, @ID and @Partition, and
 * a string @Expression. Callers set them through write-only properties or through the constructor
 * that takes a connection and the values.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class UpdateDynamicGroup : PRBase
	{
		public UpdateDynamicGroup() : base("businessview.UpdateDynamicGroup")
		{		
			AddParameter("@ID", ParameterDirection.Input,"ID", DbType.Int32, 10, 0, 0);				
			AddParameter("@Partition", ParameterDirection.Input,"Partition", DbType.Int32, 10, 0, 0);				
			// Unlike most string parameters in these adapters, @Expression declares -1 instead of
			// a fixed size. SqlClient uses -1 as the size for an unbounded length.
			AddParameter("@Expression", ParameterDirection.Input,"Expression", DbType.String, 0, 0, -1);			
		}
		
		public UpdateDynamicGroup(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public UpdateDynamicGroup(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		public UpdateDynamicGroup(SqlConnection connection, int _id, int _partition, string _expression) : this(connection)
		{
			ID = _id;
			Partition = _partition;
			Expression = _expression;
		} 		

		public int ID
		{
			set { SetValue("@ID", value); }
		}

		public int Partition
		{
			set { SetValue("@Partition", value); }
		}

		public string Expression
		{
			set { SetValue("@Expression", value); }
		}

	}
}
