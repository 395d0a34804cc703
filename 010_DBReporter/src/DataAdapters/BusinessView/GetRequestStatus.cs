/*
 * Wraps businessview.GetRequestStatus for PRBase with one Int32 input, @ID, which callers set
 * through the write-only ID property or the constructor that takes a connection and an id.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class GetRequestStatus : PRBase
	{
		public GetRequestStatus() : base("businessview.GetRequestStatus")
		{		
			AddParameter("@ID", ParameterDirection.Input,"ID", DbType.Int32, 10, 0, 0);			
		}
		
		public GetRequestStatus(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public GetRequestStatus(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		public GetRequestStatus(SqlConnection connection, int _id) : this(connection)
		{
			ID = _id;
		} 		

		public int ID
		{
			set { SetValue("@ID", value); }
		}

	}
}
