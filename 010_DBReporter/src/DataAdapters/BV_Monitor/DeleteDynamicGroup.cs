/*
 * Wraps bv_monitor.DeleteDynamicGroup for PRBase with a single Int32 ID parameter. Every
 * constructor chains to the parameterless one that registers it before anything else is attached.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class DeleteDynamicGroup : PRBase
	{
		public DeleteDynamicGroup() : base("bv_monitor.DeleteDynamicGroup")
		{
			this.AddParameter("@ID", ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
		}

		public DeleteDynamicGroup(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public DeleteDynamicGroup(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public DeleteDynamicGroup(SqlConnection connection, int _id) : this(connection)
		{
			this.ID = _id;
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
