/*
 * Wraps businessview.GetPolicyItemPartitionMember for PRBase with three Int32 inputs: @ID,
 * @PolicyItem and @PartitionMember. Every other constructor chains to the parameterless one, so
 * the parameters are declared before SetConnection, SetTransaction or any setter runs.
 */
using System;
using System.Data;
using System.Data.Common;
using Cyleno.Reporter.DataSetLib;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView
{
	public sealed class GetPolicyItemPartitionMember : PRBase
	{
		public GetPolicyItemPartitionMember() : base("businessview.GetPolicyItemPartitionMember")
		{		
			AddParameter("@ID", ParameterDirection.Input,"ID", DbType.Int32, 10, 0, 0);				
			AddParameter("@PolicyItem", ParameterDirection.Input,"PolicyItem", DbType.Int32, 10, 0, 0);				
			AddParameter("@PartitionMember", ParameterDirection.Input,"PartitionMember", DbType.Int32, 10, 0, 0);			
		}
		
		public GetPolicyItemPartitionMember(SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public GetPolicyItemPartitionMember(SqlConnection connection, SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
		
		/// <summary>
		/// Takes no transaction: it chains through this(connection), so only SetConnection runs
		/// before the three values go to SetValue in the order they were declared.
		/// </summary>
		public GetPolicyItemPartitionMember(SqlConnection connection, int _id, int _policyItem, int _partitionMember) : this(connection)
		{
			ID = _id;
			PolicyItem = _policyItem;
			PartitionMember = _partitionMember;
		} 		

		public int ID
		{
			set { SetValue("@ID", value); }
		}

		public int PolicyItem
		{
			set { SetValue("@PolicyItem", value); }
		}

		public int PartitionMember
		{
			set { SetValue("@PartitionMember", value); }
		}

	}
}
