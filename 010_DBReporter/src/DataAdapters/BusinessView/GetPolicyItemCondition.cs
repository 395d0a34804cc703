/*
 * Wraps the database call businessview.GetPolicyItemCondition on top of PRBase and declares its
 * two Int32 inputs, @ID and @PolicyItem. Callers choose a constructor to attach a connection, a
 * connection with a transaction, or a connection with both values. Write-only properties pass each
 * value to SetValue under the same parameter name.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class GetPolicyItemCondition : PRBase
	{
		public GetPolicyItemCondition() : base("businessview.GetPolicyItemCondition")
		{		
			AddParameter("@ID", ParameterDirection.Input,"ID", DbType.Int32, 10, 0, 0);				
			AddParameter("@PolicyItem", ParameterDirection.Input,"PolicyItem", DbType.Int32, 10, 0, 0);			
		}
		
		public GetPolicyItemCondition(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public GetPolicyItemCondition(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		public GetPolicyItemCondition(SqlConnection connection, int _id, int _policyItem) : this(connection)
		{
			ID = _id;
			PolicyItem = _policyItem;
		} 		

		public int ID
		{
			set { SetValue("@ID", value); }
		}

		public int PolicyItem
		{
			set { SetValue("@PolicyItem", value); }
		}

	}
}
