/*
 * Declares the two Int32 parameters of bv_monitor.ChangePolicyPriority, a policy id and a shift,
 * for PRBase. Constructors chain to the parameterless one that registers them, and the write-only
 * properties pass values to SetValue by the same names.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class ChangePolicyPriority : PRBase
	{
		public ChangePolicyPriority() : base("bv_monitor.ChangePolicyPriority")
		{
			this.AddParameter("@policyID", ParameterDirection.Input, "policyID", System.Data.DbType.Int32, 10, 0, 0);
			this.AddParameter("@shift", ParameterDirection.Input, "shift", System.Data.DbType.Int32, 10, 0, 0);
		}

		public ChangePolicyPriority(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public ChangePolicyPriority(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Chains to this(connection), so no transaction is set here.
		/// </summary>
		public ChangePolicyPriority(SqlConnection connection, int _policyID, int _shift) : this(connection)
		{
			this.policyID = _policyID;
			this.shift = _shift;
		}

		public int policyID
		{
			set
			{
				this.SetValue("@policyID", value);
			}
		}

		public int shift
		{
			set
			{
				this.SetValue("@shift", value);
			}
		}
	}
}
