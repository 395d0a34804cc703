/*
 * Wraps bv_monitor.DeletePolicyItemGroup for PRBase with three Int32 parameters: a policy item id,
 * a group id and an ID. Constructors chain to the parameterless one that registers them, and the
 * write-only properties pass their values to SetValue under the matching names.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class DeletePolicyItemGroup : PRBase
	{
		public DeletePolicyItemGroup() : base("bv_monitor.DeletePolicyItemGroup")
		{
			this.AddParameter("@PolicyItem", ParameterDirection.Input, "PolicyItem", System.Data.DbType.Int32, 10, 0, 0);
			this.AddParameter("@Group", ParameterDirection.Input, "Group", System.Data.DbType.Int32, 10, 0, 0);
			this.AddParameter("@ID", ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
		}

		public DeletePolicyItemGroup(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public DeletePolicyItemGroup(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Sets all three values through the properties in registration order, with a connection
		/// attached and no transaction, because it chains to this(connection).
		/// </summary>
		public DeletePolicyItemGroup(SqlConnection connection, int _policyItem, int _group, int _id) : this(connection)
		{
			this.PolicyItem = _policyItem;
			this.Group = _group;
			this.ID = _id;
		}

		public int PolicyItem
		{
			set
			{
				this.SetValue("@PolicyItem", value);
			}
		}

		public int Group
		{
			set
			{
				this.SetValue("@Group", value);
			}
		}

		public int ID
		{
			set
			{
				this.SetValue("@ID", value);
			}
		}
	}
}
