/*
 * Wraps bv_monitor.DeleteIncomingRequest for PRBase with one Int32 parameter, ID, which is
 * registered in the parameterless constructor that every other overload calls first.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class DeleteIncomingRequest : PRBase
	{
		public DeleteIncomingRequest() : base("bv_monitor.DeleteIncomingRequest")
		{
			this.AddParameter("@ID", ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
		}

		public DeleteIncomingRequest(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public DeleteIncomingRequest(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Sets the ID after the connection. When the call must join a transaction, use the
		/// (connection, transaction) overload and then the setter instead.
		/// </summary>
		public DeleteIncomingRequest(SqlConnection connection, int _id) : this(connection)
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
