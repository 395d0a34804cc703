/*
 * Names bv_monitor.GetCustomAttributeNames for PRBase without parameters, so its constructors only
 * attach a connection, or a connection and then a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class GetCustomAttributeNames : PRBase
	{
		public GetCustomAttributeNames() : base("bv_monitor.GetCustomAttributeNames")
		{
		}

		public GetCustomAttributeNames(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public GetCustomAttributeNames(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

	}
}
